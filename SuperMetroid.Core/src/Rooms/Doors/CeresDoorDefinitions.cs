/*
 * Declares the Ceres Station doors as static DoorDefinition properties, each built once from a
 * name, the room it leads into, a direction with no closing behavior, a null fourth argument, a
 * screen position in RoomScreens, the default axis speed and a door setup. Doors come in pairs,
 * one for each way across a link between two rooms, so the five links give ten doors. Each pair is
 * listed forward door first, then its return.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
///     The Ceres Station door chain. Every pairing is a mirror image: take a
///     right exit, enter a left. The Falling Tile and Ceres Elevator doors
///     carry the turning-floor setups; the rest carry none.
/// </summary>
public static partial class CeresDoorDefinitions
{
    /// <summary>
    /// Leads into FallingTile at screen (0, 0) and applies the setup that ends the turning floor.
    /// </summary>
    public static DoorDefinition CeresElevatorToFallingTile { get; } = new(
        "CeresElevatorToFallingTile",
        RoomDefinitions.FallingTile,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.FallingTileEndsTurningFloor);

    /// <summary>
    /// The return lands at screen (0, 2) of CeresElevator, not (0, 0), and carries the setup that
    /// shows the turning floor.
    /// </summary>
    public static DoorDefinition FallingTileToCeresElevator { get; } = new(
        "FallingTileToCeresElevator",
        RoomDefinitions.CeresElevator,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.CeresElevatorShowsTurningFloor);

    /// <summary>
    /// Forward door into MagnetStairs, arriving at screen (0, 0) with no setup.
    /// </summary>
    public static DoorDefinition FallingTileToMagnetStairs { get; } = new(
        "FallingTileToMagnetStairs",
        RoomDefinitions.MagnetStairs,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// FallingTile is entered at (1, 0) from this side but at (0, 0) from CeresElevator.
    /// </summary>
    public static DoorDefinition MagnetStairsToFallingTile { get; } = new(
        "MagnetStairsToFallingTile",
        RoomDefinitions.FallingTile,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// Forward door into DeadScientist at screen (0, 0).
    /// </summary>
    public static DoorDefinition MagnetStairsToDeadScientist { get; } = new(
        "MagnetStairsToDeadScientist",
        RoomDefinitions.DeadScientist,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// Arrives at screen (0, 1) of MagnetStairs.
    /// </summary>
    public static DoorDefinition DeadScientistToMagnetStairs { get; } = new(
        "DeadScientistToMagnetStairs",
        RoomDefinitions.MagnetStairs,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    public static DoorDefinition DeadScientistToCeresRidleyHallway { get; } = new(
        "DeadScientistToCeresRidleyHallway",
        RoomDefinitions.CeresRidleyHallway,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// Lands at screen (1, 0) of DeadScientist.
    /// </summary>
    public static DoorDefinition CeresRidleyHallwayToDeadScientist { get; } = new(
        "CeresRidleyHallwayToDeadScientist",
        RoomDefinitions.DeadScientist,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// Last forward door, into the CeresRidley room at screen (0, 0).
    /// </summary>
    public static DoorDefinition CeresRidleyHallwayToCeresRidley { get; } = new(
        "CeresRidleyHallwayToCeresRidley",
        RoomDefinitions.CeresRidley,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);

    /// <summary>
    /// Named only CeresRidley, yet it leads into CeresRidleyHallway, facing Left at screen (1, 0),
    /// which makes it the return partner of the door above.
    /// </summary>
    public static DoorDefinition CeresRidley { get; } = new(
        "CeresRidley",
        RoomDefinitions.CeresRidleyHallway,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None);
}
