using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusBeamColours
{
    private static readonly RgbColor SpacetimeColour = RgbColor.Black;

    /// <summary>
    /// Keeps only combinations whose shown shade is themselves, so each palette appears once.
    /// </summary>
    internal static IEnumerable<SamusBeamCombination> Shown
        => SamusBeamCombinationKeys.ListedOrder.Where(
            combination => SamusShades.ShownBeamShade(combination) == combination);

    internal static RgbColor[] Of(
        SamusBeamCombination combination,
        InstalledBeamPalettes palettes)
    {
        Ensure.NotNull(palettes, nameof(palettes));
        // The spacetime beam (Spazer, Plasma and Ice, whose shot runs the spacetime overwrite) gets
        // sixteen black entries. Every other combination takes the palette of its shown shade, so
        // combinations that share a shade get identical colours.
        return combination == SamusBeamCombination.SpazerPlasmaIce
            ? Enumerable.Repeat(SpacetimeColour, 16).ToArray()
            : palettes.Colours(SamusShades.ShownBeamShade(combination));
    }
}
