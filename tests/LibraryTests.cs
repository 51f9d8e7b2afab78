/*
 * Checks that loading the "items" container yields exactly three items.
 */
using Xunit;

public class LibraryTests
{
    [Fact]
    public void ItemCollection()
    {
        Assert.Equal(3, ItemContainer.Load("items").items.Count);
    }
}
