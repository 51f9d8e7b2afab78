using UnityEngine;
using Xunit;

public class SmokeTests : GameTest
{
    [Fact]
    public void J04_StartLevel()
    {
        Load(0);
        Click("LevelSag");
        Click("Basla");
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        Click("LevelSol");
        Click("Basla");
        Host.Frames(1);
        Assert.Equal(1, Application.loadedLevel);
    }
}
