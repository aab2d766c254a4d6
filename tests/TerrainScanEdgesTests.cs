/*
 * Checks that terrain scan edges wrap at sixteen bits: -1 gives 65535, 65536 gives block 0, and
 * Approach returns the wrapped signed difference of its first argument minus its second.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Tests;

public class TerrainScanEdgesTests
{
    [Fact]
    public void BoundsPastAnEndReadTheOppositeEnd()
    {
        Assert.Equal(65_535, TerrainScanEdges.Edge(-1));
        Assert.Equal(0, TerrainScanEdges.Block(65_536));
        Assert.Equal(1, TerrainScanEdges.Approach(0, 65_535));
        Assert.Equal(-2, TerrainScanEdges.Approach(65_534, 0));
    }
}
