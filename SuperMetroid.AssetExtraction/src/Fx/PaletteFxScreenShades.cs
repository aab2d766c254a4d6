namespace SuperMetroid.AssetExtraction.Fx;

using static System.Linq.Enumerable;

/// <summary>A screen's own recolours: one group's tints over a given ink range.</summary>
internal static partial class PaletteFxScreenShades
{
    /// <summary>One group's shades, each over the given ink range.</summary>
    /// <param name="objects">Every object drawing.</param>
    /// <param name="group">The group being shown.</param>
    /// <param name="inks">The ink range to tint into.</param>
    /// <param name="colours">The colour source.</param>
    /// <returns>The shades.</returns>
    internal static IReadOnlyList<AssetExtraction.Artwork.SheetShade> Of(
        IEnumerable<Core.Fx.ColourEffects.ColourEffectId> objects,
        Core.Fx.ColourEffects.ColourEffectColours group,
        AssetExtraction.Artwork.InkRange inks,
        Fx.Artwork.IPaletteFxColorSource colours
    )
    {
        // Entries of any other group are left out without error, so objects showing only other
        // groups yield an empty list.
        var shades = new List<AssetExtraction.Artwork.SheetShade>();
        shades.AddRange(
            PaletteFxRecordShades
                .ShownBy(objects)
                .Where(entry => entry.Colours == group)
                .Select(entry => PaletteFxRecordShades.Shade(group, entry.Frame, inks, colours))
        );
        return shades;
    }
}
