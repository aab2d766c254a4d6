/*
 * Builds, for each source save slot, the vertical menu of copy destinations: one Destination row
 * for each route FileCopyRoutes.From lists for that slot, in that order, followed by one Exit row.
 * Each row records its source and its position, and Above and Below look up the neighbouring row
 * in the same source's menu. Choosing maps a route back to its Destination row, gathered from the
 * menus of all slots in SaveSlots.All.
 */
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal abstract partial class FileCopyDestinationRow : IStateGraphNode
{
    private FileCopyDestinationRow(SaveSlot source, int index)
    {
        Source = source;
        Index = index;
    }

    internal SaveSlot Source { get; }

    private int Index { get; }

    /// <summary>
    /// Clamps at the top rather than wrapping: the first row is its own Above.
    /// </summary>
    internal FileCopyDestinationRow Above => Index == 0 ? this : MenuFrom(Source)[Index - 1];

    /// <summary>
    /// For source A the menu is AToB, AToC, Exit, so Below of Exit (index 2, which is Count - 1) is
    /// Exit itself.
    /// </summary>
    internal FileCopyDestinationRow Below => Index == MenuFrom(Source).Count - 1 ? this : MenuFrom(Source)[Index + 1];

    internal static FileCopyDestinationRow FirstFrom(SaveSlot source) => MenuFrom(source)[0];

    internal static FileCopyDestinationRow Choosing(FileCopyRoute route) => RowsChoosing[route];

    internal abstract FileSelectItem Item { get; }

    private static IReadOnlyList<FileCopyDestinationRow> MenuFrom(SaveSlot source) => Menus[source];

    private static IdentityTable<SaveSlot, IReadOnlyList<FileCopyDestinationRow>> Menus => field ??= new IdentityTable<SaveSlot, IReadOnlyList<FileCopyDestinationRow>>(source =>
    {
        List<FileCopyDestinationRow> rows = [];
        rows.AddRange(FileCopyRoutes.From(source).Select((route, index) => new Destination(route, index)));
        // Exit's index equals the route count, which places it directly after the last Destination
        // row.
        rows.Add(new Exit(source, FileCopyRoutes.From(source).Count));
        return rows;
    });

    private static IdentityTable<FileCopyRoute, FileCopyDestinationRow> RowsChoosing => field ??= new IdentityTable<FileCopyRoute, FileCopyDestinationRow>(
        SaveSlots.All.SelectMany(MenuFrom)
            .OfType<Destination>()
            .ToDictionary(row => row.Route, row => (FileCopyDestinationRow)row));

    internal sealed partial class Destination : FileCopyDestinationRow, IStateGraphNode
    {
        /// <summary>
        /// The source is taken from the route, so it matches the slot whose menu lists this route.
        /// </summary>
        internal Destination(FileCopyRoute route, int index) : base(FileCopyRoutes.SourceOf(route), index)
        {
            Route = route;
        }

        internal FileCopyRoute Route { get; }

        internal override FileSelectItem Item => FileSelectItemRows.ForSaveSlot(FileCopyRoutes.DestinationOf(Route));
    }

    internal sealed partial class Exit : FileCopyDestinationRow, IStateGraphNode
    {
        internal Exit(SaveSlot source, int index) : base(source, index)
        {
        }

        internal override FileSelectItem Item => FileSelectItem.Exit;
    }
}
