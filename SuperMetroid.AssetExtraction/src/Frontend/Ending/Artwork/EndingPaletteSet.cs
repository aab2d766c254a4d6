/*
 * Keeps the ending's seven palettes in a dictionary keyed by EndingPaletteId and hands them out by
 * id through the indexer. The dictionary is filled once in the internal constructor and is not
 * changed afterwards.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>The ending's palettes, one for each <see cref="EndingPaletteId"/>.</summary>
public sealed partial class EndingPaletteSet : IStateGraphNode
{
    private readonly Dictionary<EndingPaletteId, EndingPalette> palettes;

    internal EndingPaletteSet(
        EndingPalette escape,
        EndingPalette postCredits,
        EndingPalette credits,
        EndingPalette explosion,
        EndingPalette finalGunship,
        EndingPalette logoInitial,
        EndingPalette logoCrossfade)
    {
        // Each argument goes through Ensure.NotNull before it is stored, so one null palette fails
        // the whole construction; the seven ids are distinct, so no entry replaces another.
        palettes = new()
        {
            [EndingPaletteId.Escape] = Ensure.NotNull(escape),
            [EndingPaletteId.PostCredits] = Ensure.NotNull(postCredits),
            [EndingPaletteId.Credits] = Ensure.NotNull(credits),
            [EndingPaletteId.Explosion] = Ensure.NotNull(explosion),
            [EndingPaletteId.FinalGunship] = Ensure.NotNull(finalGunship),
            [EndingPaletteId.LogoInitial] = Ensure.NotNull(logoInitial),
            [EndingPaletteId.LogoCrossfade] = Ensure.NotNull(logoCrossfade),
        };
    }

    /// <summary>The palette <paramref name="id"/> names.</summary>
    public EndingPalette this[EndingPaletteId id] => Ensure.Listed(palettes, id);
}
