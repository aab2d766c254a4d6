using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>One installed BG2 frame of a boss: its frame name and the tilemap rows it writes.</summary>
[StateGraph]
public sealed partial record EnemyBg2FrameDocument
{
    /// <summary>The frame's installed name.</summary>
    public required string Name { get; init; }

    /// <summary>The rows the frame writes, in the order the cartridge writes them.</summary>
    public required EnemyBg2WriteDocument[] Writes { get; init; }
}
