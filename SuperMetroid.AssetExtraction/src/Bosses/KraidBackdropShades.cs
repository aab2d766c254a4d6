/*
 * Builds the two shade runs for Kraid's backdrop band, both starting at the same ink. The first
 * holds the sixteen colours resolved from the room backdrop palette. The second holds sixteen
 * default colours.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Kraid.Artwork;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The shades Kraid's sprite tiles take from the room's shared backdrop band.</summary>
internal static partial class KraidBackdropShades
{
    /// <summary>
    /// The ink index at which both runs start.
    /// </summary>
    private const int FirstInk = 96;

    internal static IReadOnlyList<SheetShade> Of(KraidColorCatalog kraid)
    {
        Ensure.NotNull(kraid);
        // Resolves colours 0 through 15 of the room backdrop source in order.
        var lit = Enumerable.Range(0, 16)
            .Select(colour => kraid.Resolve(KraidPaletteSource.RoomBackdrop, colour))
            .ToArray();
        // A new RgbColor[16] holds sixteen default values, so the second run has the same length
        // as the lit one.
        return
        [
            SheetShade.Run(KraidShades.Backdrop, FirstInk, lit),
            SheetShade.Run(KraidShades.BackdropBlack, FirstInk, new RgbColor[16]),
        ];
    }
}
