using Xunit;

public class LibraryTests
{
    [Fact]
    public void J30_ItemCollection()
    {
        Assert.Equal(3, ItemContainer.Load("items").items.Count);
    }
}
