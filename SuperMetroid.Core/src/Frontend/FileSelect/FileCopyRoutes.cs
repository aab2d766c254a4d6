/*
 * Holds fixed lookup tables for the six copy routes between save slots A, B and C: each route's
 * source slot, destination slot and arrow placement, plus the ordered routes leaving each slot.
 * Each table is built lazily on first access and is read only through the four internal accessors
 * at the end, which index it directly.
 */
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal static partial class FileCopyRoutes
{
    private static IdentityTable<FileCopyRoute, SaveSlot> Sources => field ??= new IdentityTable<FileCopyRoute, SaveSlot>(
        new Dictionary<FileCopyRoute, SaveSlot>
        {
            [FileCopyRoute.AToB] = SaveSlot.A,
            [FileCopyRoute.AToC] = SaveSlot.A,
            [FileCopyRoute.BToA] = SaveSlot.B,
            [FileCopyRoute.BToC] = SaveSlot.B,
            [FileCopyRoute.CToA] = SaveSlot.C,
            [FileCopyRoute.CToB] = SaveSlot.C
        });

    private static IdentityTable<FileCopyRoute, SaveSlot> Destinations => field ??= new IdentityTable<FileCopyRoute, SaveSlot>(
        new Dictionary<FileCopyRoute, SaveSlot>
        {
            [FileCopyRoute.AToB] = SaveSlot.B,
            [FileCopyRoute.AToC] = SaveSlot.C,
            [FileCopyRoute.BToA] = SaveSlot.A,
            [FileCopyRoute.BToC] = SaveSlot.C,
            [FileCopyRoute.CToA] = SaveSlot.A,
            [FileCopyRoute.CToB] = SaveSlot.B
        });

    /// <summary>
    /// Adjacent slots get short arrows and A with C gets long ones. Each pair shares a Y position,
    /// so AToB and BToA both sit at UpperShortArrowY and differ only in shape, ShortDown versus
    /// ShortUp. An arrow points down when the destination comes after the source in A, B, C order.
    /// </summary>
    private static IdentityTable<FileCopyRoute, FileCopyArrowPlacement> Arrows => field ??= new IdentityTable<FileCopyRoute, FileCopyArrowPlacement>(
        new Dictionary<FileCopyRoute, FileCopyArrowPlacement>
        {
            [FileCopyRoute.AToB] = new(FileCopyArrowShape.ShortDown, FileCopyArrowDefinitions.UpperShortArrowY),
            [FileCopyRoute.AToC] = new(FileCopyArrowShape.LongDown, FileCopyArrowDefinitions.LongArrowY),
            [FileCopyRoute.BToA] = new(FileCopyArrowShape.ShortUp, FileCopyArrowDefinitions.UpperShortArrowY),
            [FileCopyRoute.BToC] = new(FileCopyArrowShape.ShortDown, FileCopyArrowDefinitions.LowerShortArrowY),
            [FileCopyRoute.CToA] = new(FileCopyArrowShape.LongUp, FileCopyArrowDefinitions.LongArrowY),
            [FileCopyRoute.CToB] = new(FileCopyArrowShape.ShortUp, FileCopyArrowDefinitions.LowerShortArrowY)
        });

    /// <summary>
    /// List order sets the row order in FileCopyDestinationRow's menus, so from C the menu reads
    /// CToA, then CToB, then Exit.
    /// </summary>
    private static IdentityTable<SaveSlot, IReadOnlyList<FileCopyRoute>> RoutesFrom => field ??= new IdentityTable<SaveSlot, IReadOnlyList<FileCopyRoute>>(
        new Dictionary<SaveSlot, IReadOnlyList<FileCopyRoute>>
        {
            [SaveSlot.A] = [FileCopyRoute.AToB, FileCopyRoute.AToC],
            [SaveSlot.B] = [FileCopyRoute.BToA, FileCopyRoute.BToC],
            [SaveSlot.C] = [FileCopyRoute.CToA, FileCopyRoute.CToB]
        });

    internal static SaveSlot SourceOf(FileCopyRoute route) => Sources[route];

    internal static SaveSlot DestinationOf(FileCopyRoute route) => Destinations[route];

    internal static FileCopyArrowPlacement ArrowOf(FileCopyRoute route) => Arrows[route];

    /// <summary>
    /// Each slot listed here has two routes, one to each of the other two slots.
    /// </summary>
    internal static IReadOnlyList<FileCopyRoute> From(SaveSlot source) => RoutesFrom[source];
}
