/*
 * Builds the door-fade shade for one sixteen-colour palette row of the escape timer. Every colour
 * in the row except those listed in Kept is mapped to black under the EscapeTimerDark shade.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.World;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Builds door-fade shades for an escape-timer palette row, leaving out the colours that are kept.</summary>
internal static partial class EscapeTimerDoorFadeShades {
    /// <summary>
    /// One palette row is sixteen colours wide, so a row number times this value gives the first
    /// palette index of that row.
    /// </summary>
    private const int RowColours = 16;

    /// <summary>
    /// These in-row positions are left out of the fade, so they keep their colour while the rest of
    /// the row goes black.
    /// </summary>
    internal static readonly ImmutableArray<int> Kept = ImmutableCollectionsMarshal.AsImmutableArray(new[] { 1, 2, 4, 13 });

    internal static IReadOnlyList<SheetShade> Of(int row) {
        // For row 2 this yields indexes 32, 35, 37 through 44, 46 and 47: the twelve positions
        // left after removing 1, 2, 4 and 13, each offset by 32.
        IEnumerable<int> colours = Enumerable
            .Range(0, RowColours)
            .Except(Kept)
            .Select(colour => row * RowColours + colour);
        // A single shade entry covers the whole row, and every chosen index gets black regardless
        // of its current colour.
        return [SheetShade.Of(DoorFadeShades.EscapeTimerDark, colours, _ => RgbColor.Black)];
    }
}
