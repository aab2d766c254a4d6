using System.Collections.Immutable;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud;

/// <summary>A minimap grid: one <see cref="MinimapCell"/> for each of <see cref="Places"/>, keyed by
/// its offset from <see cref="SamusCell"/>, X running east and Y south.</summary>
public sealed partial class MinimapGrid : IStateGraphNode
{
    /// <summary>How far <see cref="Places"/>' square runs to either side of <see cref="SamusCell"/>:
    /// half of <see cref="GameplayHudDefinitions.MinimapSize"/> less one, rounded down.</summary>
    public static Offset16<MapTiles> Reach => new Offset16<MapTiles>(
        (GameplayHudDefinitions.MinimapSize.X - 1) / 2,
        (GameplayHudDefinitions.MinimapSize.Y - 1) / 2);

    /// <summary>The place Samus is on — always the zero offset. Every other place is at most
    /// <see cref="Reach"/> either way from it.</summary>
    public static Offset16<MapTiles> SamusCell => Offset16<MapTiles>.Zero;

    /// <summary>
    /// In this file only Read and WithSamusCell call this. Read adds every place, and WithSamusCell
    /// replaces the zero offset, which Places always holds, so the key set stays that of Places.
    /// </summary>
    private MinimapGrid(ImmutableDictionary<Offset16<MapTiles>, MinimapCell> cells) => this.cells = cells;

    /// <summary>The cell at the grid's <paramref name="place"/>.</summary>
    public MinimapCell this[Offset16<MapTiles> place] => Ensure.Listed(cells, place, nameof(place));

    /// <summary>The offsets every place on a grid is built from, row by row from the north-west
    /// place.</summary>
    public static ImmutableArray<Offset16<MapTiles>> Places { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(
            Enumerable.Range(-Reach.Y, (2 * Reach.Y) + 1)
                .SelectMany(_ => Enumerable.Range(-Reach.X, (2 * Reach.X) + 1), (row, column) => new Offset16<MapTiles>(column, row))
                .ToArray());

    /// <summary>The square <paramref name="place"/> lands at, counted from the grid's north-west
    /// place.</summary>
    public static Position16<MapTiles> Square(Offset16<MapTiles> place) =>
        new Position16<MapTiles>(place.X + Reach.X, place.Y + Reach.Y);

    /// <summary>A grid holding <paramref name="read"/>'s answer for each of <see cref="Places"/>.
    /// <paramref name="read"/> must give a cell for every place.</summary>
    public static MinimapGrid Read(Func<Offset16<MapTiles>, MinimapCell> read)
    {
        Ensure.NotNull(read, nameof(read));
        var cells = ImmutableDictionary.CreateBuilder<Offset16<MapTiles>, MinimapCell>();
        // Hidden calls Read during static initialization, so Places must stay declared above
        // Hidden, since a foreach over a default ImmutableArray throws. Places holds
        // (2·Reach.X+1)×(2·Reach.Y+1) offsets. With Reach 2×1 that is 5×3 = 15, from (-2,-1) to
        // (2,1). A MinimapSize of 5 or 6 both give a Reach of 2, so an even size makes a grid one
        // square narrower.
        foreach (var place in Places)
        {
            // The builder's Add throws on a repeated key, and Places lists each offset once.
            cells.Add(place, Ensure.NotNull(read(place), $"{nameof(read)}({nameof(place)})"));
        }

        return new MinimapGrid(cells.ToImmutable());
    }

    /// <summary>A grid whose every place holds <see cref="MinimapHiddenCell.Instance"/>.</summary>
    public static MinimapGrid Hidden { get; } = Read(_ => MinimapHiddenCell.Instance);

    /// <summary>
    /// Saved under "cells", the private field's name. Renaming the field does not change this
    /// string.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_MinimapGrid_0 =
        new StateGraphField("SuperMetroid.Core.Hud.MinimapGrid", "cells");

    /// <summary>A copy of these cells with <see cref="SamusCell">Samus's own place</see> overwritten
    /// with <paramref name="cell"/>.</summary>
    public MinimapGrid WithSamusCell(MinimapCell cell) =>
        new MinimapGrid(cells.SetItem(SamusCell, Ensure.NotNull(cell, nameof(cell))));

    private readonly ImmutableDictionary<Offset16<MapTiles>, MinimapCell> cells;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapGrid(
        IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Hud_MinimapGrid(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Hud_MinimapGrid(
        IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Hud_MinimapGrid_0);
        __writer.Write(this.cells);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Hud_MinimapGrid(
        IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Hud_MinimapGrid_0, this.cells);
    }

    private void __StateVisit_SuperMetroid_Core_Hud_MinimapGrid(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Hud_MinimapGrid(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MinimapGrid(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Hud_MinimapGrid_0);
        this.cells = __reader.Read<global::System.Collections.Immutable.ImmutableDictionary<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.MapTiles>, SuperMetroid.Core.Hud.MinimapCell>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.MinimapGrid))) {
            return;
        }

        __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.MinimapGrid"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapGrid(__writer);
        }, static __reader =>
        {
            return new SuperMetroid.Core.Hud.MinimapGrid(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Hud_MinimapGrid(__visitor);
        });
        SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.MapTiles>.__StateRegister(__registry);
        __registry.ImmutableDictionary<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.MapTiles>, SuperMetroid.Core.Hud.MinimapCell>();
        SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.MapTiles>.__StateRegister(__registry);
        __registry.ImmutableArray<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.MapTiles>>();
        // Hidden is catalogued under the string "Hidden", which renaming the property does not
        // change.
        __registry.Catalog(typeof(SuperMetroid.Core.Hud.MinimapGrid), new StateGraphName("SuperMetroid.Core.Hud.MinimapGrid"), new StateGraphCatalogMember("Hidden", () => SuperMetroid.Core.Hud.MinimapGrid.Hidden));
    }

    /// <summary>
    /// Static initializers run in file order, so this runs after Places and Hidden are built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SuperMetroid.Core.Hud.MinimapGrid));
}
