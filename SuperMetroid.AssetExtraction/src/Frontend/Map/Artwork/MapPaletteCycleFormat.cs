namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>
/// Which inks of the map's highlight palette group the highlight cycle recolours. The cartridge's
/// list is data the repository lacks: only the group's first drawn ink (1) is taken.
/// </summary>
internal static partial class MapPaletteCycleFormat
{
    internal static IReadOnlyList<int> HighlightInks { get; } = [1];
}
