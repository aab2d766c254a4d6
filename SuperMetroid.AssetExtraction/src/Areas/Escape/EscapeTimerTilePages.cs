/*
 * AssetOf is the forward switch from page to installed artwork, and a reverse dictionary built
 * from it once answers TryPageOf.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

// Maps escape-timer tile pages to their installed artwork.
public static partial class EscapeTimerTilePages
{
    /// <summary>
    /// Built by calling AssetOf for every enum value. It throws during type initialization if two
    /// pages share an asset or a value is missing from the switch.
    /// </summary>
    private static readonly Dictionary<InstalledArtworkId, EscapeTimerTilePage> PagesByAsset =
        Enum.GetValues<EscapeTimerTilePage>().ToDictionary(AssetOf);

    public static InstalledArtworkId AssetOf(EscapeTimerTilePage page) => page switch
    {
        EscapeTimerTilePage.First => InstalledArtworkId.EscapeTimerFirstTiles,
        EscapeTimerTilePage.Second => InstalledArtworkId.EscapeTimerSecondTiles,
        _ => throw new InvalidOperationException($"Undefined {nameof(EscapeTimerTilePage)} {page}.")
    };

    /// <summary>
    /// Returns false for any asset that isn't a timer page.
    /// </summary>
    public static bool TryPageOf(InstalledArtworkId asset, out EscapeTimerTilePage page) =>
        PagesByAsset.TryGetValue(asset, out page);
}
