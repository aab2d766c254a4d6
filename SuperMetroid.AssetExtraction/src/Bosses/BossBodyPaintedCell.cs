using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses;

// Value cell plus its CHR bytes.
internal sealed partial record BossBodyPaintedCell(
    int Column,
    int Row,
    BackgroundTile Tile,
    ReadOnlyMemory<byte> Character);
