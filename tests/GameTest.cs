using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh world with the example's scenes registered, and ends with no
/// exception thrown inside the game.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Host.Reset();
        AppodealAds.Unity.Api.Appodeal.Shown.Clear();
        Scenes.Register();
    }

    public void Dispose() => Assert.Empty(Host.Errors);

    /// <summary>Builds the scene and runs its first frame (Start).</summary>
    protected static void Load(int scene)
    {
        Host.Load(scene);
        Host.Frames(1);
    }

    protected static void Seconds(float seconds) => Host.Frames((int)Math.Ceiling(seconds / Host.step / Time.timeScale));
    protected static GameObject Obj(string name) => Host.Find(name);
    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
    protected static void Click(string name) => GameObject.Find(name).SendMessage("OnMouseDown");
    protected static void Trigger(string name) => GameObject.Find(name).SendMessage("OnTriggerEnter");
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
