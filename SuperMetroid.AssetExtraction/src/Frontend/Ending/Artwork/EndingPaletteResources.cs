/*
 * Builds EndingPalette values from outside colour data. Each factory copies or wraps the input
 * into an immutable array and passes it through the length-checking constructor.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public static partial class EndingPaletteResources
{
    /// <summary>
    /// Copies the span, and throws unless it holds exactly 256 colours.
    /// </summary>
    public static EndingPalette FromScreen(ReadOnlySpan<RgbColor> colours) =>
        new(ImmutableArray.Create(colours), EndingPalette.Kind.Screen);

    /// <summary>
    /// A span copy is never a default array, so every length, zero included, is accepted.
    /// </summary>
    public static EndingPalette FromRun(ReadOnlySpan<RgbColor> colours) =>
        new(ImmutableArray.Create(colours), EndingPalette.Kind.Run);

    /// <summary>
    /// ToArray copies the encoded colours, and AsImmutableArray wraps that copy without copying
    /// again; the result must hold 512 colours.
    /// </summary>
    internal static EndingPalette FromCrossfade(EndingLogoCrossfadeColours colours) =>
        EndingPaletteReading.LogoCrossfade(ImmutableCollectionsMarshal.AsImmutableArray(
            EndingLogoCrossfadeImage.Encode(colours).ToArray()));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingPaletteResources))) return;
        __registry.Name(typeof(EndingPaletteResources), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteResources"));
    }
}
