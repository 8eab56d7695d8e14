using UnityEngine;
using Xunit;

// The engine's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MakeMapTests
{
    [Fact]
    public void FindintTakesWholeNumbersOnly()
    {
        var map = new Scene().Map;
        map.findint("-1", "t");
        Assert.Equal((-1, -1), ((int)map.tempint, map.test2));
        map.findint("1.5", "t");
        Assert.Equal((0, 0), ((int)map.tempint, map.test2));
        map.findint("abc", "t");
        Assert.Equal(0, map.tempint);
    }
}
