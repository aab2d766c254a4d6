namespace SuperMetroid.AssetExtraction.Fx;

using System.Collections.Immutable;
using static System.Linq.Enumerable;

/// <summary>A sprite's own recolours: every tint one effect shows, along the row it is drawn with.</summary>
internal static partial class PaletteFxSpriteShades
{
    /// <summary>The colours in one sprite palette row.</summary>
    private const int RowColours = 16;

    /// <summary>Each group's first recoloured ink along its row. The decoration and sea waves recolour
    /// their enemy's whole row, and the Tourian statue pools start at the offset their caller passes.</summary>
    private static readonly ImmutableDictionary<
        Core.Fx.ColourEffects.ColourEffectColours,
        int
    > FirstColours = new Dictionary<Core.Fx.ColourEffects.ColourEffectColours, int>
    {
        [Core.Fx.ColourEffects.ColourEffectColours.Mission] = 0,
        [Core.Fx.ColourEffects.ColourEffectColours.MissionCheckmark] = 0,
        [Core.Fx.ColourEffects.ColourEffectColours.Key] = 9,
        [Core.Fx.ColourEffects.ColourEffectColours.Fade] = 15,
        [Core.Fx.ColourEffects.ColourEffectColours.Decoration] = 0,
        [Core.Fx.ColourEffects.ColourEffectColours.Sea] = 0,
        [Core.Fx.ColourEffects.ColourEffectColours.TourianStatueA] = 0,
        [Core.Fx.ColourEffects.ColourEffectColours.TourianStatueB] = 0,
    }.ToImmutableDictionary();

    /// <summary>One object's row, recoloured by its colour group.</summary>
    /// <param name="effect">The object.</param>
    /// <param name="group">Its group.</param>
    /// <param name="rowFirstInk">The row's first ink.</param>
    /// <param name="colours">The colour source.</param>
    /// <returns>Its shades, one per moment its effect shows.</returns>
    internal static IEnumerable<AssetExtraction.Artwork.SheetShade> Of(
        Core.Fx.ColourEffects.ColourEffectId effect,
        Core.Fx.ColourEffects.ColourEffectColours group,
        int rowFirstInk,
        Fx.Artwork.IPaletteFxColorSource colours
    )
    {
        Core.Ensure.NotNull(colours, nameof(colours));
        // An unknown group throws before any entry is read, even if the effect shows nothing.
        if (!FirstColours.TryGetValue(group, out var first))
            throw new InvalidDataException(
                $"Palette-FX colours {group} recolour no sprite row."
            );

        var shades = new List<AssetExtraction.Artwork.SheetShade>();
        foreach (
            var entry in PaletteFxRecordShades.ShownBy([effect])
        )
        {
            // Unlike screen shades, an entry of another group throws rather than being skipped, so
            // one effect must show only this group.
            if (entry.Colours != group)
                throw new InvalidDataException(
                    $"Palette-FX object {effect} shows {entry.Colours}, not {group}."
                );
            // Tints run from the group's first ink to the row's end. With rowFirstInk 128, Key
            // covers 137 to 144 and Fade only ink 143.
            shades.Add(
                PaletteFxRecordShades.Shade(
                    group,
                    entry.Frame,
                    new AssetExtraction.Artwork.InkRange(rowFirstInk + first, rowFirstInk + RowColours),
                    colours
                )
            );
        }
        return shades;
    }
}
