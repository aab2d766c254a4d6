using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The collision of the egg page: 512 blocks in rows of 32, all air but for a row of slopes and
/// a row of solid ground beneath it.
/// </summary>
internal static partial class IntroBabyDiscoveryCollision
{
    internal static PlainTerrainBlock[] CreateCollision()
    {
        // 512 blocks make 16 rows of 32. Row r starts at r × 0x20, so row 10 starts at 0x140 and
        // row 11 at 0x160.
        var collisionBlocks = new PlainTerrainBlock[512];
        collisionBlocks.AsSpan().Fill(PlainTerrainBlock.Air);
        // Row 10: slopes.
        collisionBlocks.AsSpan(0x140, 0x20).Fill(PlainTerrainBlock.Slope);
        // Row 11: solid ground.
        collisionBlocks.AsSpan(0x160, 0x20).Fill(PlainTerrainBlock.Solid);
        return collisionBlocks;
    }
}
