/*
 * Reads colours out of an EndingPalette by kind. Screen-only views go through RequireScreen, and
 * the crossfade colour lookup checks its kind and arguments before indexing.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

internal static partial class EndingPaletteReading
{
    /// <summary>
    /// The constructor enforces 512 colours, so any other length throws.
    /// </summary>
    internal static EndingPalette LogoCrossfade(ImmutableArray<RgbColor> colours) =>
        new(colours, EndingPalette.Kind.LogoCrossfade);

    extension(EndingPalette palette)
    {
        /// <summary>Whether this is a whole screen's palette.</summary>
        internal bool IsScreen => palette.kind == EndingPalette.Kind.Screen;

        // Returned for every kind, with no check.
        internal ImmutableArray<RgbColor> Colours => palette.colours;

        /// <summary>Lines 8 through 15: the sprite colours, the upper half of a whole screen's palette.</summary>
        internal ReadOnlySpan<RgbColor> Sprites =>
            palette.RequireScreen().AsSpan(128, 128);
    }

    /// <summary>One colour of one logo layer at one step of the crossfade.</summary>
    internal static RgbColor LogoCrossfadeColour(this EndingPalette palette, int step, EndingLogoLayer layer, int colour)
    {
        // Checks run in order: kind, step, colour index, then layer, so the first failing check
        // decides which exception is thrown.
        if (palette.kind != EndingPalette.Kind.LogoCrossfade)
            throw new InvalidOperationException("Only the logo crossfade is read by step and layer.");
        // Step must be 0 to 15, and colour must be 0 to 15 (CrossfadeLayerColours minus one).
        Ensure.BetweenInclusive(0, 15, step, nameof(step));
        Ensure.BetweenInclusive(0, EndingPalette.CrossfadeLayerColours - 1, colour, nameof(colour));
        if (!Enum.IsDefined(layer)) throw new ArgumentOutOfRangeException(nameof(layer), layer, "Undefined logo layer.");
        // The flat index comes from EndingLogoCrossfadeImage.Position, which only sees arguments
        // that passed the checks above.
        return palette.colours[EndingLogoCrossfadeImage.Position(step, layer, colour)];
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingPaletteReading))) return;
        __registry.Name(typeof(EndingPaletteReading), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteReading"));
    }
}
