/*
 * Holds read-only tables that relate map graphics to decoded map cells. Each entry in Characters
 * pairs a source, made of a numbered character and a PictureFlip, with the MapCell it depicts: the
 * cell's kind, its four edges and its slope. ShadeRows gives a row number for each of two shades,
 * and StoredExplored lists cell values kept apart from the main table. The class has no methods.
 * All three fields are static readonly and are built once when the type is first used, so callers
 * only ever read them.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal static partial class MapCellCharacterDefinitions
{
    /// <summary>
    /// Single-letter aliases for the three edge kinds keep each MapCellEdges row in the table below
    /// short enough to line up. In that table, S appears only on Map and HyperDoor cells.
    /// </summary>
    private const MapCellEdge O = MapCellEdge.Open;
    private const MapCellEdge W = MapCellEdge.Wall;
    private const MapCellEdge S = MapCellEdge.Shutter;
    /// <summary>
    /// Flip aliases: AsDrawn is PictureFlip.None, H and V flip on one axis each, and HV is
    /// BothAxes. In Characters, an HV entry has both edge pairs swapped relative to the AsDrawn
    /// entry of the same number, e.g. 37 (W, O, W, O) becomes (O, W, O, W).
    /// </summary>
    private const PictureFlip AsDrawn = PictureFlip.None;
    private const PictureFlip H = PictureFlip.Horizontal;
    private const PictureFlip V = PictureFlip.Vertical;
    private const PictureFlip HV = PictureFlip.BothAxes;

    /// <summary>
    /// Row number for each shade: Explored is 3 and Unexplored is 2. Only these two shades have
    /// entries, so reading the indexer with any other shade value throws KeyNotFoundException.
    /// CreateRange throws ArgumentException if a key is listed twice, so adding a shade means
    /// adding exactly one pair.
    /// </summary>
    internal static readonly ImmutableDictionary<MapCellShade, int> ShadeRows = ImmutableDictionary.CreateRange([
        new KeyValuePair<MapCellShade, int>(MapCellShade.Explored, 3),
        new KeyValuePair<MapCellShade, int>(MapCellShade.Unexplored, 2)
    ]);

    /// <summary>
    /// Maps each source, a character number with a flip, to the cell it depicts. No (number, flip)
    /// pair repeats, but a cell value can: all four flips of 27 give the same fully open passage,
    /// and 34 as drawn, V and H all give (W, W, O, O). So the table is not one-to-one from cells
    /// back to sources. Within one number, V swaps the first two edges and H swaps the last two,
    /// e.g. 33 (W, W, W, O) becomes (W, W, O, W) under H. For slopes, H turns Rising into
    /// FallingMirrored and Falling into RisingMirrored. AsImmutableArray wraps the
    /// collection-expression array without copying it.
    /// </summary>
    internal static readonly ImmutableArray<MapCellCharacter> Characters = ImmutableCollectionsMarshal.AsImmutableArray([
        new MapCellCharacter(new MapCellSource(31, AsDrawn), MapCell.Empty),
        new MapCellCharacter(new MapCellSource(27, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(27, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(27, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(27, HV),      new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(32, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(32, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(33, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(33, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(33, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(33, HV),      new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(34, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(34, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(34, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(35, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(35, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(36, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, O, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(36, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, W, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(37, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, O, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(37, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, W, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(37, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, O, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(37, HV),      new MapCell(MapCellKind.Passage, new MapCellEdges(O, W, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(38, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(W, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(38, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(W, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(38, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(38, HV),      new MapCell(MapCellKind.Passage, new MapCellEdges(O, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(39, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(39, V),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(39, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(39, HV),      new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(40, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.Rising)),
        new MapCellCharacter(new MapCellSource(40, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.FallingMirrored)),
        new MapCellCharacter(new MapCellSource(41, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.Falling)),
        new MapCellCharacter(new MapCellSource(41, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.RisingMirrored)),
        new MapCellCharacter(new MapCellSource(42, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.RisingShallow)),
        new MapCellCharacter(new MapCellSource(42, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.FallingShallowMirrored)),
        new MapCellCharacter(new MapCellSource(43, AsDrawn), new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.FallingShallow)),
        new MapCellCharacter(new MapCellSource(43, H),       new MapCell(MapCellKind.Passage, new MapCellEdges(O, O, O, O), MapCellSlope.RisingShallowMirrored)),

        new MapCellCharacter(new MapCellSource(77, AsDrawn), new MapCell(MapCellKind.SaveStation, new MapCellEdges(W, W, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(94, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(110, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, O, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(110, V),       new MapCell(MapCellKind.Refill, new MapCellEdges(O, W, W, W), MapCellSlope.None)),

        new MapCellCharacter(new MapCellSource(111, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, W, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(118, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(118, V),       new MapCell(MapCellKind.Refill, new MapCellEdges(O, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(119, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(O, O, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(119, H),       new MapCell(MapCellKind.Refill, new MapCellEdges(O, O, O, W), MapCellSlope.None)),

        new MapCellCharacter(new MapCellSource(142, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, O, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(142, V),       new MapCell(MapCellKind.Refill, new MapCellEdges(O, W, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(142, H),       new MapCell(MapCellKind.Refill, new MapCellEdges(W, O, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(142, HV),      new MapCell(MapCellKind.Refill, new MapCellEdges(O, W, O, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(143, AsDrawn), new MapCell(MapCellKind.Refill, new MapCellEdges(W, W, W, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(143, H),       new MapCell(MapCellKind.Refill, new MapCellEdges(W, W, O, W), MapCellSlope.None)),

        new MapCellCharacter(new MapCellSource(16, V),       new MapCell(MapCellKind.Map, new MapCellEdges(S, O, W, W), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(79, AsDrawn), new MapCell(MapCellKind.Map, new MapCellEdges(W, S, W, W), MapCellSlope.None)),

        new MapCellCharacter(new MapCellSource(95, AsDrawn), new MapCell(MapCellKind.Map, new MapCellEdges(S, W, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(206, AsDrawn), new MapCell(MapCellKind.Door, new MapCellEdges(O, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(17, AsDrawn), new MapCell(MapCellKind.HyperDoor, new MapCellEdges(S, O, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(17, V),       new MapCell(MapCellKind.HyperDoor, new MapCellEdges(O, S, O, O), MapCellSlope.None)),
        new MapCellCharacter(new MapCellSource(109, AsDrawn), new MapCell(MapCellKind.BossDoor, new MapCellEdges(O, O, O, O), MapCellSlope.None))
    ]);

    /// <summary>
    /// A list of cell values held apart from Characters. Its single entry is a HyperDoor with edges
    /// (O, S, O, O), the same cell that Characters gives for number 17 flipped vertically. Like
    /// Characters, it wraps its freshly built array without copying, and nothing else holds that
    /// array.
    /// </summary>
    internal static readonly ImmutableArray<MapCell> StoredExplored = ImmutableCollectionsMarshal.AsImmutableArray([
        new MapCell(MapCellKind.HyperDoor, new MapCellEdges(O, S, O, O), MapCellSlope.None)
    ]);
}
