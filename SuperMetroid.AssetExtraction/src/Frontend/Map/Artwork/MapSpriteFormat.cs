using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>The map sprite document's frames: every map sprite, in declared order.</summary>
internal static partial class MapSpriteFormat
{
    internal static IReadOnlyList<MapSpriteId> FrameOrder { get; } = Enum.GetValues<MapSpriteId>();
}
