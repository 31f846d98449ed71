using Xunit;

public class TwoKeyDictionaryTests
{
    [Fact]
    public void AddFindAndRemoveAValueByTwoKeys()
    {
        var d = new TwoKeyDictionary<string, int, string>();
        d.Add("a", 1, "x");
        d.Add("a", 1, "y");
        d.Add("a", 2, "z");
        string value;
        Assert.True(d.TryGetValue("a", 1, out value));
        Assert.Equal("y", value);
        Assert.False(d.TryGetValue("b", 1, out value));
        Assert.True(d.Remove("a", 1));
        Assert.False(d.ContainsKey("a", 1));
        Assert.True(d.ContainsKey("a", 2));
        Assert.False(d.Remove("a", 1));
    }
}
