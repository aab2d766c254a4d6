using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The installed BG2 frames of one boss: each frame with the tilemap rows it writes, in order.</summary>
internal sealed partial class EnemyBg2FrameCatalog : IStateGraphNode
{
    internal EnemyBg2FrameCatalog(IReadOnlyDictionary<EnemyFrameId, IReadOnlyList<EnemyBg2TilemapWrite>> frames) =>
        Frames = Ensure.NotNull(frames);

    /// <summary>Each frame's writes; a later write covers an earlier one's cells.</summary>
    internal IReadOnlyDictionary<EnemyFrameId, IReadOnlyList<EnemyBg2TilemapWrite>> Frames { get; }
}
