/*
 * Fixed collision-type sequences for door caps and their parts, each built once as a static list
 * from a leading block plus runs from DefinitionRun.Repeated. Every cap list holds four entries,
 * matching a cap's four-block width; the eyes hold two and the spiked part one.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class DoorCapCollisionDefinitions
{
    internal static IReadOnlyList<RoomCollisionType> SolidCap { get; } =
        DefinitionRun.Repeated(RoomCollisionType.SolidBlock, 4);

    /// <summary>
    /// Only the first entry is shootable; the three vertical extensions carry that block's type
    /// down the column.
    /// </summary>
    internal static IReadOnlyList<RoomCollisionType> ShootableColumnCap { get; } =
        [RoomCollisionType.ShootableBlock, .. DefinitionRun.Repeated(RoomCollisionType.VerticalExtension, 3)];

    internal static IReadOnlyList<RoomCollisionType> ShootableRowCap { get; } =
        [RoomCollisionType.ShootableBlock, .. DefinitionRun.Repeated(RoomCollisionType.HorizontalExtension, 3)];

    internal static IReadOnlyList<RoomCollisionType> SolidColumnCap { get; } =
        [RoomCollisionType.SolidBlock, .. DefinitionRun.Repeated(RoomCollisionType.VerticalExtension, 3)];

    internal static IReadOnlyList<RoomCollisionType> SolidRowCap { get; } =
        [RoomCollisionType.SolidBlock, .. DefinitionRun.Repeated(RoomCollisionType.HorizontalExtension, 3)];

    /// <summary>
    /// Solid at both ends with two air entries between, so only the middle of the band is open.
    /// </summary>
    internal static IReadOnlyList<RoomCollisionType> MiddleClearCap { get; } =
        [RoomCollisionType.SolidBlock, .. DefinitionRun.Repeated(RoomCollisionType.Air, 2), RoomCollisionType.SolidBlock];

    internal static IReadOnlyList<RoomCollisionType> ClearedCap { get; } =
        DefinitionRun.Repeated(RoomCollisionType.Air, 4);

    internal static IReadOnlyList<RoomCollisionType> SpikedPart { get; } =
        [RoomCollisionType.SpikeBlock];

    internal static IReadOnlyList<RoomCollisionType> SolidEye { get; } =
        DefinitionRun.Repeated(RoomCollisionType.SolidBlock, 2);

    /// <summary>
    /// Two entries like SolidEye, the second extending the first vertically.
    /// </summary>
    internal static IReadOnlyList<RoomCollisionType> ShootableEye { get; } =
        [RoomCollisionType.ShootableBlock, RoomCollisionType.VerticalExtension];
}
