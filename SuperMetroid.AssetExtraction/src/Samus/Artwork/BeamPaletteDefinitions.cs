/*
 * Holds a validated, copied palette of 16 colours for each equippable beam combination, built once
 * by an internal constructor and then read per colour or as a whole. Non-equippable combinations
 * are rejected on every read.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

public sealed partial class InstalledBeamPalettes
{
    private readonly IReadOnlyDictionary<SamusBeamCombination, RgbColor[]> palettes;
    internal InstalledBeamPalettes(IReadOnlyDictionary<SamusBeamCombination, RgbColor[]> palettes)
    {
        Ensure.NotNull(palettes,nameof(palettes));
        // Rejects the dictionary unless its size matches the equippable set and every equippable
        // combination has a non-null array of exactly ColorCount colours.
        if (              palettes.Count != BeamTileAtlasDefinitions.Equippable.Count ||
              BeamTileAtlasDefinitions.Equippable.Any(selection => !palettes.TryGetValue(selection,out var colours) || colours is null || colours.Length != BeamPaletteDefinitions.ColorCount)) throw new ArgumentException($"Beam palettes need {BeamPaletteDefinitions.ColorCount} colours for each of {12} combinations.",nameof(palettes));
        // Each array is copied, so later edits to the caller's arrays cannot change the stored
        // palettes.
        this.palettes = palettes.ToDictionary(entry => entry.Key,entry => entry.Value.ToArray());
    }

    public RgbColor ColourOf(SamusBeamCombination selection,int color)
    { if (!selection.CanBeEquipped) throw new ArgumentOutOfRangeException(nameof(selection),selection,"Beam palettes cover retail combinations only.");
        // The colour index must lie between 0 and ColorCount - 1, that is 0 to 15.
        return palettes.Listed(selection,nameof(selection))[Ensure.BetweenInclusive(0,BeamPaletteDefinitions.ColorCount - 1,color,nameof(color))];
    }
    public RgbColor[] Colours(SamusBeamCombination selection)
    { if (!selection.CanBeEquipped) throw new ArgumentOutOfRangeException(nameof(selection),selection,"Beam palettes cover retail combinations only.");
        // Returns a fresh copy so callers cannot alter the stored palette.
        return palettes.Listed(selection,nameof(selection)).ToArray();
    }
}
public static partial class BeamPaletteDefinitions
{
    public const int ColorCount = 16;
}
