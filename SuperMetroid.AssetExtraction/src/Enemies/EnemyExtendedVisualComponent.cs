/*
 * Immutable record pairing an X/Y offset with an array of sprite visual parts; all three
 * properties must be set at initialisation.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

public sealed partial record EnemyExtendedVisualComponent
{
    public required int OffsetX { get; init; }
    public required int OffsetY { get; init; }
    public required SpriteVisualPart[] Parts { get; init; }
}
