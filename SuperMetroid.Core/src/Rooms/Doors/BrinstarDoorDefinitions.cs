/*
 * Declares one static DoorDefinition per door transition between the rooms named here, each built
 * once when the class is initialized and returned as that same instance on every read of its
 * get-only property. Each entry takes its Name from its own property through nameof, so renaming
 * the property also renames the Name it carries. Each one pairs a destination room from
 * RoomDefinitions with a DoorOrientation, an optional block position and a screen position in that
 * room, a DoorSamusSpeed and a setup from DoorSetupDefinitions. A few entries also set
 * ExchangesExploredMaps in an object initializer. In every entry with a block, the screen equals
 * the block divided by 16 in each axis with the remainder dropped, so a block and its screen have
 * to be edited together.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class BrinstarDoorDefinitions
{
    /// <summary>
    /// One of four entries with no block position, SamusSpeed.None and ExchangesExploredMaps set.
    /// The others are MorphBallToElevatorToBlueBrinstar, CaterpillarToRedBrinstarElevator and
    /// WarehouseEntranceToBusinessCenter. Every null block in this file goes with
    /// DoorClosingBehavior.None.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToGreenBrinstarElevator { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToGreenBrinstarElevator),
        DestinationRoom: RoomDefinitions.GreenBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.GreenBrinstarElevatorOpensScreen0x2BelowTheRoom)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Way back is BrinstarPreMapToGreenBrinstarMainShaft. (46,6) is column 14 of screen (2,0).
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToBrinstarPreMap { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToBrinstarPreMap),
        DestinationRoom: RoomDefinitions.BrinstarPreMap,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (14,6) already lies in screen (0,0), so no screen multiple is added.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToGreenBrinstarBeetoms { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToGreenBrinstarBeetoms),
        DestinationRoom: RoomDefinitions.GreenBrinstarBeetoms,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same block and screen as GreenBrinstarMainShaftToBrinstarPreMap. Positions count within the
    /// destination room, so equal numbers in different rooms do not clash.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToGreenBrinstarFirefleas { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToGreenBrinstarFirefleas),
        DestinationRoom: RoomDefinitions.GreenBrinstarFirefleas,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) is column 1 of screen 0 and row 22 − 16 = 6 of screen 1. Its way back lands at
    /// (14,70).
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToEarlySupers { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToEarlySupers),
        DestinationRoom: RoomDefinitions.EarlySupers,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This setup is attached only to this entry. DachoraEnergyRefillToDachora uses
    /// DachoraOpensScreen4x1, and BigPinkToDachora uses none.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToDachora { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToDachora),
        DestinationRoom: RoomDefinitions.Dachora,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.DachoraClosesScreen4x0);

    /// <summary>
    /// Destination is the room this door leaves, so the transition stays inside
    /// GreenBrinstarMainShaft. Its setup is shared with EtecoonEnergyTankToGreenBrinstarMainShaft,
    /// so editing that setup changes both arrivals.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToItsRightSide { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToItsRightSide),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(17, 118),
        DestinationScreen: new Position16<RoomScreens>(1, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreen1x7TopAligned);

    /// <summary>
    /// (78,22) is 4 × 16 + 14 and 16 + 6, giving screen (4,1). The setup is shared with
    /// EtecoonSaveToEtecoonEnergyTank.
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToEtecoonEnergyTank { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToEtecoonEnergyTank),
        DestinationRoom: RoomDefinitions.EtecoonEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(78, 22),
        DestinationScreen: new Position16<RoomScreens>(4, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.EtecoonEnergyTankOpensScreens0x1And1x1TopAligned);

    /// <summary>
    /// Also lands back in GreenBrinstarMainShaft, paired with GreenBrinstarMainShaftToItsRightSide.
    /// Its setup is shared with GreenBrinstarBeetomsToGreenBrinstarMainShaft. (14,118) is column 14
    /// and row 118 − 7 × 16 = 6 of screen (0,7).
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToItsLeftSide { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToItsLeftSide),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 118),
        DestinationScreen: new Position16<RoomScreens>(0, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreens0x6And0x7);

    /// <summary>
    /// Way back is GreenBrinstarSaveToGreenBrinstarMainShaft, at (1,86) = row 86 − 5 × 16 = 6 of
    /// screen (0,5).
    /// </summary>
    public static DoorDefinition GreenBrinstarMainShaftToGreenBrinstarSave { get; } = new(
        Name: nameof(GreenBrinstarMainShaftToGreenBrinstarSave),
        DestinationRoom: RoomDefinitions.GreenBrinstarSave,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door, so its block sits at column offset 14: 46 = 2 × 16 + 14 with row 6, inside screen
    /// (2,0). The way back, SporeSpawnFarmingToSporeSpawnSuper, lands much lower in
    /// SporeSpawnSuper, at (1,134) in screen (0,8). Both directions leave Setup as
    /// DoorSetupDefinitions.None, so neither arrival runs any setup.
    /// </summary>
    public static DoorDefinition SporeSpawnSuperToSporeSpawnFarming { get; } = new(
        Name: nameof(SporeSpawnSuperToSporeSpawnFarming),
        DestinationRoom: RoomDefinitions.SporeSpawnFarming,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Its way back, SporeSpawnToSporeSpawnSuper, carries a setup, while this direction carries
    /// none.
    /// </summary>
    public static DoorDefinition SporeSpawnSuperToSporeSpawn { get; } = new(
        Name: nameof(SporeSpawnSuperToSporeSpawn),
        DestinationRoom: RoomDefinitions.SporeSpawn,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry here whose destination is GreenBrinstarMap, so (14,6) in screen (0,0) is the
    /// one arrival point defined for that room. As a Left door its column offset is 14, and every
    /// horizontal entry in this class puts its block on row 6 of its screen. Its way back is
    /// GreenBrinstarMapToBrinstarPreMap, which lands at (1,6).
    /// </summary>
    public static DoorDefinition BrinstarPreMapToGreenBrinstarMap { get; } = new(
        Name: nameof(BrinstarPreMapToGreenBrinstarMap),
        DestinationRoom: RoomDefinitions.GreenBrinstarMap,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,70) is row 70 − 4 × 16 = 6 of screen (0,4).
    /// </summary>
    public static DoorDefinition BrinstarPreMapToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(BrinstarPreMapToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same height as BrinstarPreMapToGreenBrinstarMainShaft, (14,70) against (1,70) in screen
    /// (0,4), but on the opposite column.
    /// </summary>
    public static DoorDefinition EarlySupersToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(EarlySupersToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry leading into BrinstarReserveTank. A Right door lands at column offset 1, here
    /// 0 × 16 + 1, on row 6 of screen (0,0). Its way back, BrinstarReserveTankToEarlySupers, lands
    /// two screens across and one screen down in EarlySupers, at (46,22).
    /// </summary>
    public static DoorDefinition EarlySupersToBrinstarReserveTank { get; } = new(
        Name: nameof(EarlySupersToBrinstarReserveTank),
        DestinationRoom: RoomDefinitions.BrinstarReserveTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (46,22) is 2 × 16 + 14 and 16 + 6, giving screen (2,1).
    /// </summary>
    public static DoorDefinition BrinstarReserveTankToEarlySupers { get; } = new(
        Name: nameof(BrinstarReserveTankToEarlySupers),
        DestinationRoom: RoomDefinitions.EarlySupers,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 22),
        DestinationScreen: new Position16<RoomScreens>(2, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// BrinstarPreMap has two arrivals here: this Right door at column 1 of screen (0,0), and
    /// GreenBrinstarMainShaftToBrinstarPreMap, a Left door at block 46 = 2 × 16 + 14 in screen
    /// (2,0). If either block is moved past a 16-column boundary, its DestinationScreen has to
    /// change with it to keep the two consistent.
    /// </summary>
    public static DoorDefinition GreenBrinstarMapToBrinstarPreMap { get; } = new(
        Name: nameof(GreenBrinstarMapToBrinstarPreMap),
        DestinationRoom: RoomDefinitions.BrinstarPreMap,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door landing at (14,6) in screen (0,0) of GreenBrinstarMissileRefill. It is the only
    /// arrival defined for that room. The way back,
    /// GreenBrinstarMissileRefillToGreenBrinstarFirefleas, lands one screen down, at (1,22).
    /// </summary>
    public static DoorDefinition GreenBrinstarFirefleasToGreenBrinstarMissileRefill { get; } = new(
        Name: nameof(GreenBrinstarFirefleasToGreenBrinstarMissileRefill),
        DestinationRoom: RoomDefinitions.GreenBrinstarMissileRefill,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,102) is row 102 − 6 × 16 = 6. DachoraToGreenBrinstarMainShaft lands on the same row at
    /// column 14.
    /// </summary>
    public static DoorDefinition GreenBrinstarFirefleasToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(GreenBrinstarFirefleasToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) splits into screen (0,1) plus offset (1,6), since 22 = 16 + 6. GreenBrinstarFirefleas
    /// is also entered at (46,6) in screen (2,0) by GreenBrinstarMainShaftToGreenBrinstarFirefleas.
    /// The two arrivals are therefore on different screens and at opposite column offsets.
    /// </summary>
    public static DoorDefinition GreenBrinstarMissileRefillToGreenBrinstarFirefleas { get; } = new(
        Name: nameof(GreenBrinstarMissileRefillToGreenBrinstarFirefleas),
        DestinationRoom: RoomDefinitions.GreenBrinstarFirefleas,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,102): 102 = 6 × 16 + 6, giving screen (0,6) and offset (14,6). It is one of
    /// nine entries in this class that land in GreenBrinstarMainShaft. Its way out,
    /// GreenBrinstarMainShaftToDachora, carries the DachoraClosesScreen4x0 setup, while this
    /// direction carries none.
    /// </summary>
    public static DoorDefinition DachoraToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(DachoraToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (33,38) is 2 × 16 + 1 and 2 × 16 + 6, giving screen (2,2).
    /// </summary>
    public static DoorDefinition DachoraToBigPink { get; } = new(
        Name: nameof(DachoraToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(33, 38),
        DestinationScreen: new Position16<RoomScreens>(2, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into DachoraEnergyRefill. Its way
    /// back, DachoraEnergyRefillToDachora, lands six screens down at (1,102) and carries
    /// DachoraOpensScreen4x1. The two directions therefore differ in setup.
    /// </summary>
    public static DoorDefinition DachoraToDachoraEnergyRefill { get; } = new(
        Name: nameof(DachoraToDachoraEnergyRefill),
        DestinationRoom: RoomDefinitions.DachoraEnergyRefill,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door, landing at column 1, row 6 of screen (0,0) in SporeSpawnKihunters. The room's
    /// other arrival, SporeSpawnToSporeSpawnKihunters, is a Down door that lands in screen (3,0),
    /// three screens to the right. The way back, SporeSpawnKihuntersToBigPink, lands at (62,6) in
    /// BigPink.
    /// </summary>
    public static DoorDefinition BigPinkToSporeSpawnKihunters { get; } = new(
        Name: nameof(BigPinkToSporeSpawnKihunters),
        DestinationRoom: RoomDefinitions.SporeSpawnKihunters,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (110,6) is 6 × 16 + 14, giving screen (6,0).
    /// </summary>
    public static DoorDefinition BigPinkToDachora { get; } = new(
        Name: nameof(BigPinkToDachora),
        DestinationRoom: RoomDefinitions.Dachora,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
        DestinationScreen: new Position16<RoomScreens>(6, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,22) is 16 + 14 and 16 + 6, giving screen (1,1). Its way back is
    /// PinkBrinstarPowerBombsToBigPinkLower.
    /// </summary>
    public static DoorDefinition BigPinkToPinkBrinstarPowerBombsLower { get; } = new(
        Name: nameof(BigPinkToPinkBrinstarPowerBombsLower),
        DestinationRoom: RoomDefinitions.PinkBrinstarPowerBombs,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.PinkBrinstarPowerBombsOpensScreens0x1And1x1);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). GreenHillZone has three arrivals in this class: this
    /// one, MorphBallToGreenHillZone at (30,6) in (1,0), and NoobBridgeToGreenHillZone at (126,54)
    /// in (7,3). None of the three carries a setup.
    /// </summary>
    public static DoorDefinition BigPinkToGreenHillZone { get; } = new(
        Name: nameof(BigPinkToGreenHillZone),
        DestinationRoom: RoomDefinitions.GreenHillZone,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0) of BigPinkSaveRoom, and the only entry into that room.
    /// Its way back, BigPinkSaveRoomToBigPink, lands at (17,6) in screen (1,0). That way back
    /// carries BigPinkOpensScreen1x0, whose name refers to that same screen.
    /// </summary>
    public static DoorDefinition BigPinkToBigPinkSaveRoom { get; } = new(
        Name: nameof(BigPinkToBigPinkSaveRoom),
        DestinationRoom: RoomDefinitions.BigPinkSaveRoom,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry that has a block position yet uses DoorClosingBehavior.None. The Lower door
    /// into the same room, one screen row down at (30,22) in (1,1), has BlueDoorCloses.
    /// </summary>
    public static DoorDefinition BigPinkToPinkBrinstarPowerBombsUpper { get; } = new(
        Name: nameof(BigPinkToPinkBrinstarPowerBombsUpper),
        DestinationRoom: RoomDefinitions.PinkBrinstarPowerBombs,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same block and screen as BigPinkToDachora, but in a different room.
    /// </summary>
    public static DoorDefinition BigPinkToWaterwayEnergyTank { get; } = new(
        Name: nameof(BigPinkToWaterwayEnergyTank),
        DestinationRoom: RoomDefinitions.WaterwayEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
        DestinationScreen: new Position16<RoomScreens>(6, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) gives screen (0,1) with offset (1,6), since 22 − 16 = 6. PinkBrinstarHoppers is also
    /// entered by HopperEnergyTankToPinkBrinstarHoppers at (30,22) in screen (1,1), on the same
    /// block row but one screen across. The way back, PinkBrinstarHoppersToBigPink, lands at
    /// (62,70) in screen (3,4).
    /// </summary>
    public static DoorDefinition BigPinkToPinkBrinstarHoppers { get; } = new(
        Name: nameof(BigPinkToPinkBrinstarHoppers),
        DestinationRoom: RoomDefinitions.PinkBrinstarHoppers,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). SporeSpawnFarming is also entered by
    /// SporeSpawnSuperToSporeSpawnFarming at (46,6) in screen (2,0), on the same block row at the
    /// other column offset. The way back, SporeSpawnFarmingToBigPink, is one of the BigPink
    /// arrivals that carries a setup.
    /// </summary>
    public static DoorDefinition BigPinkToSporeSpawnFarming { get; } = new(
        Name: nameof(BigPinkToSporeSpawnFarming),
        DestinationRoom: RoomDefinitions.SporeSpawnFarming,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (62,6) is 3 × 16 + 14, giving screen (3,0).
    /// </summary>
    public static DoorDefinition SporeSpawnKihuntersToBigPink { get; } = new(
        Name: nameof(SporeSpawnKihuntersToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up door. (6,46) is column 6 and row 46 − 2 × 16 = 14 of screen (0,2). Its way back,
    /// SporeSpawnToSporeSpawnKihunters, is a Down door.
    /// </summary>
    public static DoorDefinition SporeSpawnKihuntersToSporeSpawn { get; } = new(
        Name: nameof(SporeSpawnKihuntersToSporeSpawn),
        DestinationRoom: RoomDefinitions.SporeSpawn,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 46),
        DestinationScreen: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0), and the only entry here that uses
    /// SporeSpawnSuperClosesScreen1x1OpensScreen1x0TopAligned. The room's other arrival,
    /// SporeSpawnFarmingToSporeSpawnSuper at (1,134), has no setup. Only arrivals through this door
    /// run that setup.
    /// </summary>
    public static DoorDefinition SporeSpawnToSporeSpawnSuper { get; } = new(
        Name: nameof(SporeSpawnToSporeSpawnSuper),
        DestinationRoom: RoomDefinitions.SporeSpawnSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.SporeSpawnSuperClosesScreen1x1OpensScreen1x0TopAligned);

    /// <summary>
    /// Down door. (54,3) is 3 × 16 + 6 across and row 3 down, so it sits in screen (3,0).
    /// </summary>
    public static DoorDefinition SporeSpawnToSporeSpawnKihunters { get; } = new(
        Name: nameof(SporeSpawnToSporeSpawnKihunters),
        DestinationRoom: RoomDefinitions.SporeSpawnKihunters,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(54, 3),
        DestinationScreen: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The one entry with a null block that keeps AxisDefault speed rather than SamusSpeed.None.
    /// Only the screen, (2,3), is given. Its counterpart BigPinkToPinkBrinstarPowerBombsUpper also
    /// uses DoorClosingBehavior.None but does give a block.
    /// </summary>
    public static DoorDefinition PinkBrinstarPowerBombsToBigPinkUpper { get; } = new(
        Name: nameof(PinkBrinstarPowerBombsToBigPinkUpper),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(2, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (33,70) is 2 × 16 + 1 and 4 × 16 + 6, giving screen (2,4).
    /// </summary>
    public static DoorDefinition PinkBrinstarPowerBombsToBigPinkLower { get; } = new(
        Name: nameof(PinkBrinstarPowerBombsToBigPinkLower),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(33, 70),
        DestinationScreen: new Position16<RoomScreens>(2, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (62,102) is 3 × 16 + 14 and 6 × 16 + 6, giving screen (3,6).
    /// </summary>
    public static DoorDefinition GreenHillZoneToBigPink { get; } = new(
        Name: nameof(GreenHillZoneToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 102),
        DestinationScreen: new Position16<RoomScreens>(3, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,38): 38 = 2 × 16 + 6, giving screen (0,2) and offset (1,6). MorphBall's other horizontal
    /// arrival, ConstructionZoneToMorphBall at (126,38) in (7,2), shares block row 38 seven screens
    /// to the right. The way back, MorphBallToGreenHillZone, lands at (30,6).
    /// </summary>
    public static DoorDefinition GreenHillZoneToMorphBall { get; } = new(
        Name: nameof(GreenHillZoneToMorphBall),
        DestinationRoom: RoomDefinitions.MorphBall,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). NoobBridge is also entered by RedTowerToNoobBridge at
    /// (94,6) in (5,0), on the same block row. The way back, NoobBridgeToGreenHillZone, lands at
    /// (126,54) in GreenHillZone's screen (7,3).
    /// </summary>
    public static DoorDefinition GreenHillZoneToNoobBridge { get; } = new(
        Name: nameof(GreenHillZoneToNoobBridge),
        DestinationRoom: RoomDefinitions.NoobBridge,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0) and column offset 14, as with every Left door in this
    /// class. Its way back, GreenHillZoneToMorphBall, lands at (1,38) in screen (0,2).
    /// </summary>
    public static DoorDefinition MorphBallToGreenHillZone { get; } = new(
        Name: nameof(MorphBallToGreenHillZone),
        DestinationRoom: RoomDefinitions.GreenHillZone,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). ConstructionZone has three arrivals here.
    /// BlueBrinstarEnergyTankToConstructionZone lands at (14,6) on this same screen but at the
    /// opposite column. FirstMissileToConstructionZone lands one screen down at (1,22) and is the
    /// only one of the three with a setup.
    /// </summary>
    public static DoorDefinition MorphBallToConstructionZone { get; } = new(
        Name: nameof(MorphBallToConstructionZone),
        DestinationRoom: RoomDefinitions.ConstructionZone,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same shape as the other elevator-style entries: Up, no block, SamusSpeed.None, no closing
    /// door, and ExchangesExploredMaps set.
    /// </summary>
    public static DoorDefinition MorphBallToElevatorToBlueBrinstar { get; } = new(
        Name: nameof(MorphBallToElevatorToBlueBrinstar),
        DestinationRoom: RoomDefinitions.ElevatorToBlueBrinstar,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// (126,38) is 7 × 16 + 14 and 2 × 16 + 6, giving screen (7,2).
    /// </summary>
    public static DoorDefinition ConstructionZoneToMorphBall { get; } = new(
        Name: nameof(ConstructionZoneToMorphBall),
        DestinationRoom: RoomDefinitions.MorphBall,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(126, 38),
        DestinationScreen: new Position16<RoomScreens>(7, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,38): 38 − 2 × 16 = 6, giving screen (0,2). BlueBrinstarEnergyTank is also entered from
    /// BlueBrinstarBouldersToBlueBrinstarEnergyTank at (33,6) in (2,0). That arrival carries a
    /// setup, while this one carries none.
    /// </summary>
    public static DoorDefinition ConstructionZoneToBlueBrinstarEnergyTank { get; } = new(
        Name: nameof(ConstructionZoneToBlueBrinstarEnergyTank),
        DestinationRoom: RoomDefinitions.BlueBrinstarEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into FirstMissile. The way back,
    /// FirstMissileToConstructionZone, carries the
    /// ConstructionZoneOpensScreen0x0OpensScreen0x1TopAligned setup, while this direction carries
    /// none.
    /// </summary>
    public static DoorDefinition ConstructionZoneToFirstMissile { get; } = new(
        Name: nameof(ConstructionZoneToFirstMissile),
        DestinationRoom: RoomDefinitions.FirstMissile,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0) of ConstructionZone, the same screen that
    /// MorphBallToConstructionZone reaches at column 1. Its way back,
    /// ConstructionZoneToBlueBrinstarEnergyTank, lands at (1,38) in screen (0,2).
    /// </summary>
    public static DoorDefinition BlueBrinstarEnergyTankToConstructionZone { get; } = new(
        Name: nameof(BlueBrinstarEnergyTankToConstructionZone),
        DestinationRoom: RoomDefinitions.ConstructionZone,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). BlueBrinstarBoulders is also entered by
    /// BillyMaysToBlueBrinstarBoulders at (1,6) in (0,0). The way back,
    /// BlueBrinstarBouldersToBlueBrinstarEnergyTank, lands at (33,6) and carries a setup.
    /// </summary>
    public static DoorDefinition BlueBrinstarEnergyTankToBlueBrinstarBoulders { get; } = new(
        Name: nameof(BlueBrinstarEnergyTankToBlueBrinstarBoulders),
        DestinationRoom: RoomDefinitions.BlueBrinstarBoulders,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (126,54) is 7 × 16 + 14 and 3 × 16 + 6, giving screen (7,3).
    /// </summary>
    public static DoorDefinition NoobBridgeToGreenHillZone { get; } = new(
        Name: nameof(NoobBridgeToGreenHillZone),
        DestinationRoom: RoomDefinitions.GreenHillZone,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(126, 54),
        DestinationScreen: new Position16<RoomScreens>(7, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,70): 70 = 4 × 16 + 6, giving screen (0,4). RedTower has five arrivals in this class, on
    /// screens (0,0), (0,4), (0,6) and two on (0,9). Only the two on (0,9), from SkreeBoost and
    /// RedTowerRefill, carry a setup.
    /// </summary>
    public static DoorDefinition NoobBridgeToRedTower { get; } = new(
        Name: nameof(NoobBridgeToRedTower),
        DestinationRoom: RoomDefinitions.RedTower,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Shares its setup with GreenBrinstarMainShaftToItsLeftSide. (1,166) is row 166 − 10 × 16 = 6
    /// of screen (0,10).
    /// </summary>
    public static DoorDefinition GreenBrinstarBeetomsToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(GreenBrinstarBeetomsToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 166),
        DestinationScreen: new Position16<RoomScreens>(0, 10),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreens0x6And0x7);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). EtecoonEnergyTank has four arrivals here, on screens
    /// (4,1), (1,0), (0,0) and (0,1). The arrivals from GreenBrinstarMainShaft and EtecoonSave
    /// share a setup, and this one carries none.
    /// </summary>
    public static DoorDefinition GreenBrinstarBeetomsToEtecoonEnergyTank { get; } = new(
        Name: nameof(GreenBrinstarBeetomsToEtecoonEnergyTank),
        DestinationRoom: RoomDefinitions.EtecoonEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). GreenBrinstarBeetoms' other arrival,
    /// GreenBrinstarMainShaftToGreenBrinstarBeetoms, uses the same screen at column 14. The two
    /// doors therefore sit on opposite sides of that one screen's block row 6.
    /// </summary>
    public static DoorDefinition EtecoonEnergyTankToGreenBrinstarBeetoms { get; } = new(
        Name: nameof(EtecoonEnergyTankToGreenBrinstarBeetoms),
        DestinationRoom: RoomDefinitions.GreenBrinstarBeetoms,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into EtecoonSuper. Its way back,
    /// EtecoonSuperToEtecoonEnergyTank, lands at (1,6) in screen (0,0) of EtecoonEnergyTank.
    /// </summary>
    public static DoorDefinition EtecoonEnergyTankToEtecoonSuper { get; } = new(
        Name: nameof(EtecoonEnergyTankToEtecoonSuper),
        DestinationRoom: RoomDefinitions.EtecoonSuper,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (33,182) is 2 × 16 + 1 and 11 × 16 + 6, giving screen (2,11). The setup is shared with
    /// GreenBrinstarMainShaftToItsRightSide.
    /// </summary>
    public static DoorDefinition EtecoonEnergyTankToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(EtecoonEnergyTankToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(33, 182),
        DestinationScreen: new Position16<RoomScreens>(2, 11),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreen1x7TopAligned);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into EtecoonSave. The way back,
    /// EtecoonSaveToEtecoonEnergyTank, carries the setup that
    /// GreenBrinstarMainShaftToEtecoonEnergyTank also uses, while this direction has none.
    /// </summary>
    public static DoorDefinition EtecoonEnergyTankToEtecoonSave { get; } = new(
        Name: nameof(EtecoonEnergyTankToEtecoonSave),
        DestinationRoom: RoomDefinitions.EtecoonSave,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0), with no setup. Of EtecoonEnergyTank's four arrivals,
    /// only this one and GreenBrinstarBeetomsToEtecoonEnergyTank leave Setup as None.
    /// </summary>
    public static DoorDefinition EtecoonSuperToEtecoonEnergyTank { get; } = new(
        Name: nameof(EtecoonSuperToEtecoonEnergyTank),
        DestinationRoom: RoomDefinitions.EtecoonEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,102) is row 6 of screen (0,6).
    /// </summary>
    public static DoorDefinition DachoraEnergyRefillToDachora { get; } = new(
        Name: nameof(DachoraEnergyRefillToDachora),
        DestinationRoom: RoomDefinitions.Dachora,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.DachoraOpensScreen4x1);

    /// <summary>
    /// (1,134) is 8 × 16 + 6, giving screen (0,8).
    /// </summary>
    public static DoorDefinition SporeSpawnFarmingToSporeSpawnSuper { get; } = new(
        Name: nameof(SporeSpawnFarmingToSporeSpawnSuper),
        DestinationRoom: RoomDefinitions.SporeSpawnSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 134),
        DestinationScreen: new Position16<RoomScreens>(0, 8),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (78,86) is 4 × 16 + 14 and 5 × 16 + 6, giving screen (4,5).
    /// </summary>
    public static DoorDefinition SporeSpawnFarmingToBigPink { get; } = new(
        Name: nameof(SporeSpawnFarmingToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(78, 86),
        DestinationScreen: new Position16<RoomScreens>(4, 5),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BigPinkClosesScreen3x5OpensScreen4x5TopAligned);

    /// <summary>
    /// (1,150) is 9 × 16 + 6, giving screen (0,9).
    /// </summary>
    public static DoorDefinition WaterwayEnergyTankToBigPink { get; } = new(
        Name: nameof(WaterwayEnergyTankToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 150),
        DestinationScreen: new Position16<RoomScreens>(0, 9),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BigPinkOpensScreens2x6And1x7And2x7);

    /// <summary>
    /// Down door. (22,3) is column 6 of screen 1, row 3 of screen 0. KraidRefill is also entered
    /// from KraidEyeDoorToKraidRefill, at (1,6).
    /// </summary>
    public static DoorDefinition WaterwayEnergyTankToKraidRefill { get; } = new(
        Name: nameof(WaterwayEnergyTankToKraidRefill),
        DestinationRoom: RoomDefinitions.KraidRefill,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(22, 3),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) is screen (0,1) with offset (1,6). Its setup,
    /// ConstructionZoneOpensScreen0x0OpensScreen0x1TopAligned, is referenced by no other entry
    /// here, so changing it affects only this arrival. The other two ConstructionZone arrivals land
    /// on screen (0,0) with no setup.
    /// </summary>
    public static DoorDefinition FirstMissileToConstructionZone { get; } = new(
        Name: nameof(FirstMissileToConstructionZone),
        DestinationRoom: RoomDefinitions.ConstructionZone,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ConstructionZoneOpensScreen0x0OpensScreen0x1TopAligned);

    /// <summary>
    /// (62,70) is 3 × 16 + 14 and 4 × 16 + 6, giving screen (3,4). BigPink has nine arrivals in
    /// this class. This one shares block row 70 with PinkBrinstarPowerBombsToBigPinkLower at
    /// (33,70), one screen to the left.
    /// </summary>
    public static DoorDefinition PinkBrinstarHoppersToBigPink { get; } = new(
        Name: nameof(PinkBrinstarHoppersToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 70),
        DestinationScreen: new Position16<RoomScreens>(3, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0), and the only entry into HopperEnergyTank. Its way back
    /// lands at (30,22) in screen (1,1) of PinkBrinstarHoppers.
    /// </summary>
    public static DoorDefinition PinkBrinstarHoppersToHopperEnergyTank { get; } = new(
        Name: nameof(PinkBrinstarHoppersToHopperEnergyTank),
        DestinationRoom: RoomDefinitions.HopperEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,22) is 16 + 14 and 16 + 6, giving screen (1,1). PinkBrinstarHoppers' other arrival,
    /// BigPinkToPinkBrinstarHoppers, lands at (1,22) in (0,1), on the same block row but at the
    /// other column offset.
    /// </summary>
    public static DoorDefinition HopperEnergyTankToPinkBrinstarHoppers { get; } = new(
        Name: nameof(HopperEnergyTankToPinkBrinstarHoppers),
        DestinationRoom: RoomDefinitions.PinkBrinstarHoppers,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (17,6) is 16 + 1, so column 1 of screen 1.
    /// </summary>
    public static DoorDefinition BigPinkSaveRoomToBigPink { get; } = new(
        Name: nameof(BigPinkSaveRoomToBigPink),
        DestinationRoom: RoomDefinitions.BigPink,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(17, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BigPinkOpensScreen1x0);

    /// <summary>
    /// (33,6) is 2 × 16 + 1, giving screen (2,0).
    /// </summary>
    public static DoorDefinition BlueBrinstarBouldersToBlueBrinstarEnergyTank { get; } = new(
        Name: nameof(BlueBrinstarBouldersToBlueBrinstarEnergyTank),
        DestinationRoom: RoomDefinitions.BlueBrinstarEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(33, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BlueBrinstarEnergyTankOpensScreen2x0TopAligned);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into BillyMays. Its way back,
    /// BillyMaysToBlueBrinstarBoulders, lands at (1,6) in the same screen (0,0) of
    /// BlueBrinstarBoulders.
    /// </summary>
    public static DoorDefinition BlueBrinstarBouldersToBillyMays { get; } = new(
        Name: nameof(BlueBrinstarBouldersToBillyMays),
        DestinationRoom: RoomDefinitions.BillyMays,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). BlueBrinstarBoulders' other arrival,
    /// BlueBrinstarEnergyTankToBlueBrinstarBoulders, lands one screen to the right at (30,6).
    /// </summary>
    public static DoorDefinition BillyMaysToBlueBrinstarBoulders { get; } = new(
        Name: nameof(BillyMaysToBlueBrinstarBoulders),
        DestinationRoom: RoomDefinitions.BlueBrinstarBoulders,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at column 1 of screen (0,5), the only GreenBrinstarMainShaft arrival on that
    /// screen. If the block row 86 changes, the screen has to follow it. It carries no setup,
    /// unlike the four main-shaft arrivals that use GreenBrinstarMainShaftOpensScreen1x7TopAligned
    /// or GreenBrinstarMainShaftOpensScreens0x6And0x7.
    /// </summary>
    public static DoorDefinition GreenBrinstarSaveToGreenBrinstarMainShaft { get; } = new(
        Name: nameof(GreenBrinstarSaveToGreenBrinstarMainShaft),
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 86),
        DestinationScreen: new Position16<RoomScreens>(0, 5),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Shares its setup with GreenBrinstarMainShaftToEtecoonEnergyTank, though it arrives at screen
    /// (0,1) rather than (4,1).
    /// </summary>
    public static DoorDefinition EtecoonSaveToEtecoonEnergyTank { get; } = new(
        Name: nameof(EtecoonSaveToEtecoonEnergyTank),
        DestinationRoom: RoomDefinitions.EtecoonEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.EtecoonEnergyTankOpensScreens0x1And1x1TopAligned);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). Hellway is also entered by CaterpillarToHellway at
    /// (46,6) in (2,0), so its two arrivals sit on the same block row, two screens apart. The way
    /// back is HellwayToRedTower.
    /// </summary>
    public static DoorDefinition RedTowerToHellway { get; } = new(
        Name: nameof(RedTowerToHellway),
        DestinationRoom: RoomDefinitions.Hellway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (94,6) is 5 × 16 + 14, giving screen (5,0).
    /// </summary>
    public static DoorDefinition RedTowerToNoobBridge { get; } = new(
        Name: nameof(RedTowerToNoobBridge),
        DestinationRoom: RoomDefinitions.NoobBridge,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(94, 6),
        DestinationScreen: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (126,6) is 7 × 16 + 14, giving screen (7,0).
    /// </summary>
    public static DoorDefinition RedTowerToRedBrinstarFirefleas { get; } = new(
        Name: nameof(RedTowerToRedBrinstarFirefleas),
        DestinationRoom: RoomDefinitions.RedBrinstarFirefleas,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(126, 6),
        DestinationScreen: new Position16<RoomScreens>(7, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). SkreeBoost is also entered from BelowSpazerToSkreeBoost
    /// at (30,6) in (1,0). The way back, SkreeBoostToRedTower, shares RedTowerOpensScreens0x6And0x7
    /// with RedTowerRefillToRedTower.
    /// </summary>
    public static DoorDefinition RedTowerToSkreeBoost { get; } = new(
        Name: nameof(RedTowerToSkreeBoost),
        DestinationRoom: RoomDefinitions.SkreeBoost,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into RedTowerRefill. Its way back,
    /// RedTowerRefillToRedTower, lands at (1,150) in screen (0,9) and carries a shared setup.
    /// </summary>
    public static DoorDefinition RedTowerToRedTowerRefill { get; } = new(
        Name: nameof(RedTowerToRedTowerRefill),
        DestinationRoom: RoomDefinitions.RedTowerRefill,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). This is the only entry into XrayScope, and its way
    /// back lands at (1,6) in RedBrinstarFirefleas.
    /// </summary>
    public static DoorDefinition RedBrinstarFirefleasToXrayScope { get; } = new(
        Name: nameof(RedBrinstarFirefleasToXrayScope),
        DestinationRoom: RoomDefinitions.XrayScope,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,102): 102 = 6 × 16 + 6, giving screen (0,6). This is the only RedTower arrival on that
    /// screen, and it carries no setup.
    /// </summary>
    public static DoorDefinition RedBrinstarFirefleasToRedTower { get; } = new(
        Name: nameof(RedBrinstarFirefleasToRedTower),
        DestinationRoom: RoomDefinitions.RedTower,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). RedBrinstarFirefleas' other arrival,
    /// RedTowerToRedBrinstarFirefleas, lands at (126,6) in (7,0), on the same block row seven
    /// screens across.
    /// </summary>
    public static DoorDefinition XrayScopeToRedBrinstarFirefleas { get; } = new(
        Name: nameof(XrayScopeToRedBrinstarFirefleas),
        DestinationRoom: RoomDefinitions.RedBrinstarFirefleas,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left door at (14,6), the only RedTower arrival on screen (0,0). Its way back,
    /// RedTowerToHellway, lands at (1,6) in Hellway's screen (0,0).
    /// </summary>
    public static DoorDefinition HellwayToRedTower { get; } = new(
        Name: nameof(HellwayToRedTower),
        DestinationRoom: RoomDefinitions.RedTower,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,86) is 5 × 16 + 6, giving screen (0,5).
    /// </summary>
    public static DoorDefinition HellwayToCaterpillar { get; } = new(
        Name: nameof(HellwayToCaterpillar),
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 86),
        DestinationScreen: new Position16<RoomScreens>(0, 5),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CaterpillarOpensScreen0x2);

    /// <summary>
    /// (46,6) is 2 × 16 + 14, giving screen (2,0). This is the only entry into AlphaPowerBomb. Its
    /// way back, AlphaPowerBombToCaterpillar, lands at (1,118) in Caterpillar and carries
    /// CaterpillarOpensScreens0x5And0x6.
    /// </summary>
    public static DoorDefinition CaterpillarToAlphaPowerBomb { get; } = new(
        Name: nameof(CaterpillarToAlphaPowerBomb),
        DestinationRoom: RoomDefinitions.AlphaPowerBomb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). This is the only entry into BetaPowerBomb. Its way
    /// back lands at (1,54) in Caterpillar's screen (0,3) without a setup.
    /// </summary>
    public static DoorDefinition CaterpillarToBetaPowerBomb { get; } = new(
        Name: nameof(CaterpillarToBetaPowerBomb),
        DestinationRoom: RoomDefinitions.BetaPowerBomb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same block (46,6) and screen (2,0) as CaterpillarToAlphaPowerBomb. The values do not clash
    /// because each counts within its own destination room. Its way back, HellwayToCaterpillar,
    /// carries CaterpillarOpensScreen0x2.
    /// </summary>
    public static DoorDefinition CaterpillarToHellway { get; } = new(
        Name: nameof(CaterpillarToHellway),
        DestinationRoom: RoomDefinitions.Hellway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Same shape as GreenBrinstarMainShaftToGreenBrinstarElevator, but with no setup.
    /// </summary>
    public static DoorDefinition CaterpillarToRedBrinstarElevator { get; } = new(
        Name: nameof(CaterpillarToRedBrinstarElevator),
        DestinationRoom: RoomDefinitions.RedBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// One of three horizontal doors that set ExchangesExploredMaps, with BelowSpazerToWestTunnel
    /// and WarehouseEntranceToEastTunnel. Unlike the elevator-style entries, it keeps a block
    /// position and AxisDefault speed.
    /// </summary>
    public static DoorDefinition CaterpillarToRedFish { get; } = new(
        Name: nameof(CaterpillarToRedFish),
        DestinationRoom: RoomDefinitions.RedFish,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.RedFishClosesScreen2x0OpensScreen1x0TopAligned)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Right door at (1,6) in screen (0,0), and the only entry into RedBrinstarSave. Caterpillar's
    /// four arrivals in this class all lie in screen column 0, on rows 3, 4, 5 and 7. The arrival
    /// from RedBrinstarSave is the one on row 4.
    /// </summary>
    public static DoorDefinition CaterpillarToRedBrinstarSave { get; } = new(
        Name: nameof(CaterpillarToRedBrinstarSave),
        DestinationRoom: RoomDefinitions.RedBrinstarSave,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,54) is 3 × 16 + 6, giving screen (0,3).
    /// </summary>
    public static DoorDefinition BetaPowerBombToCaterpillar { get; } = new(
        Name: nameof(BetaPowerBombToCaterpillar),
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 54),
        DestinationScreen: new Position16<RoomScreens>(0, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,118) is 7 × 16 + 6, giving screen (0,7).
    /// </summary>
    public static DoorDefinition AlphaPowerBombToCaterpillar { get; } = new(
        Name: nameof(AlphaPowerBombToCaterpillar),
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 118),
        DestinationScreen: new Position16<RoomScreens>(0, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CaterpillarOpensScreens0x5And0x6);

    /// <summary>
    /// Shares its setup with RedTowerRefillToRedTower, which lands on the same screen (0,9) at
    /// column 1 instead of 14. (14,150) is row 150 − 9 × 16 = 6.
    /// </summary>
    public static DoorDefinition SkreeBoostToRedTower { get; } = new(
        Name: nameof(SkreeBoostToRedTower),
        DestinationRoom: RoomDefinitions.RedTower,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 150),
        DestinationScreen: new Position16<RoomScreens>(0, 9),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.RedTowerOpensScreens0x6And0x7);

    /// <summary>
    /// (1,22) is screen (0,1) with offset (1,6). BelowSpazer's other arrival, SpazerToBelowSpazer
    /// at (30,6) in (1,0), carries BelowSpazerOpensScreens0x0And1x0, while this one carries none.
    /// </summary>
    public static DoorDefinition SkreeBoostToBelowSpazer { get; } = new(
        Name: nameof(SkreeBoostToBelowSpazer),
        DestinationRoom: RoomDefinitions.BelowSpazer,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). Its way back, SkreeBoostToBelowSpazer, lands one
    /// screen down in BelowSpazer, at (1,22).
    /// </summary>
    public static DoorDefinition BelowSpazerToSkreeBoost { get; } = new(
        Name: nameof(BelowSpazerToSkreeBoost),
        DestinationRoom: RoomDefinitions.SkreeBoost,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Sets ExchangesExploredMaps while keeping a block position and AxisDefault speed, like
    /// CaterpillarToRedFish.
    /// </summary>
    public static DoorDefinition BelowSpazerToWestTunnel { get; } = new(
        Name: nameof(BelowSpazerToWestTunnel),
        DestinationRoom: RoomDefinitions.WestTunnel,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Right door at (1,6) in screen (0,0), and the only entry into Spazer. It has the same block
    /// and screen as BelowSpazerToWestTunnel from this same room; only the destination room tells
    /// the two apart.
    /// </summary>
    public static DoorDefinition BelowSpazerToSpazer { get; } = new(
        Name: nameof(BelowSpazerToSpazer),
        DestinationRoom: RoomDefinitions.Spazer,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,6) is 16 + 14, giving screen (1,0). Its setup, BelowSpazerOpensScreens0x0And1x0, is used
    /// by no other entry here, so editing it changes only this arrival.
    /// </summary>
    public static DoorDefinition SpazerToBelowSpazer { get; } = new(
        Name: nameof(SpazerToBelowSpazer),
        DestinationRoom: RoomDefinitions.BelowSpazer,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BelowSpazerOpensScreens0x0And1x0);

    /// <summary>
    /// (46,6) is 2 × 16 + 14, giving screen (2,0).
    /// </summary>
    public static DoorDefinition WarehouseZeelaToWarehouseEntrance { get; } = new(
        Name: nameof(WarehouseZeelaToWarehouseEntrance),
        DestinationRoom: RoomDefinitions.WarehouseEntrance,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.WarehouseEntranceClosesScreen0x0OpensScreen1x0);

    /// <summary>
    /// Left door at (14,6) in screen (0,0), and the only entry into WarehouseEnergyTank. Its way
    /// back lands at (1,22) in WarehouseZeela's screen (0,1).
    /// </summary>
    public static DoorDefinition WarehouseZeelaToWarehouseEnergyTank { get; } = new(
        Name: nameof(WarehouseZeelaToWarehouseEnergyTank),
        DestinationRoom: RoomDefinitions.WarehouseEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// One of only two entries with a PixelsPerStep speed. Both sit on the doors between
    /// WarehouseZeela and WarehouseKihunter, and every other entry with a block uses AxisDefault.
    /// (6,12) is column 6, row 12 of screen (0,0). The other Up entry,
    /// SporeSpawnKihuntersToSporeSpawn, lands at row 14 of its screen.
    /// </summary>
    public static DoorDefinition WarehouseZeelaToWarehouseKihunter { get; } = new(
        Name: nameof(WarehouseZeelaToWarehouseKihunter),
        DestinationRoom: RoomDefinitions.WarehouseKihunter,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 12),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(wholePixels: 2, numerator: 1, denominator: 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) is screen (0,1) with offset (1,6). WarehouseZeela has three arrivals in this class:
    /// this one, WarehouseEntranceToWarehouseZeela at (1,6) in (0,0), and the Down door from
    /// WarehouseKihunter in (1,1). That Down door is the only one of the three with a PixelsPerStep
    /// speed.
    /// </summary>
    public static DoorDefinition WarehouseEnergyTankToWarehouseZeela { get; } = new(
        Name: nameof(WarehouseEnergyTankToWarehouseZeela),
        DestinationRoom: RoomDefinitions.WarehouseZeela,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Way back from WarehouseZeelaToWarehouseKihunter, with its own PixelsPerStep values. (22,19)
    /// is 16 + 6 and 16 + 3, which is offset (6,3) in screen (1,1). All three Down entries here use
    /// that same offset.
    /// </summary>
    public static DoorDefinition WarehouseKihunterToWarehouseZeela { get; } = new(
        Name: nameof(WarehouseKihunterToWarehouseZeela),
        DestinationRoom: RoomDefinitions.WarehouseZeela,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(22, 19),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(wholePixels: 1, numerator: 3, denominator: 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). MiniKraid's other arrival, KraidEyeDoorToMiniKraid,
    /// lands at (94,6) in (5,0), on the same block row five screens across.
    /// </summary>
    public static DoorDefinition WarehouseKihunterToMiniKraid { get; } = new(
        Name: nameof(WarehouseKihunterToMiniKraid),
        DestinationRoom: RoomDefinitions.MiniKraid,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0), identical to WarehouseKihunterToMiniKraid except for
    /// its destination. This is the only entry into WarehouseSave. Its way back carries
    /// WarehouseKihunterOpensScreens2x0And3x0TopAligned.
    /// </summary>
    public static DoorDefinition WarehouseKihunterToWarehouseSave { get; } = new(
        Name: nameof(WarehouseKihunterToWarehouseSave),
        DestinationRoom: RoomDefinitions.WarehouseSave,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,22) is 16 + 14 and 16 + 6, giving screen (1,1). WarehouseKihunter's three arrivals land
    /// on screens (0,0), (1,1) and (3,0). Only the one from WarehouseSave carries a setup, and only
    /// the one from WarehouseZeela uses PixelsPerStep.
    /// </summary>
    public static DoorDefinition MiniKraidToWarehouseKihunter { get; } = new(
        Name: nameof(MiniKraidToWarehouseKihunter),
        DestinationRoom: RoomDefinitions.WarehouseKihunter,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) is screen (0,1) with offset (1,6). KraidEyeDoor has three arrivals here: this one,
    /// KraidToKraidEyeDoor at (30,22) in (1,1), and KraidRefillToKraidEyeDoor at (14,6) in (0,0).
    /// KraidRefillToKraidEyeDoor is the only one with a setup.
    /// </summary>
    public static DoorDefinition MiniKraidToKraidEyeDoor { get; } = new(
        Name: nameof(MiniKraidToKraidEyeDoor),
        DestinationRoom: RoomDefinitions.KraidEyeDoor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (94,6) is 5 × 16 + 14, giving screen (5,0).
    /// </summary>
    public static DoorDefinition KraidEyeDoorToMiniKraid { get; } = new(
        Name: nameof(KraidEyeDoorToMiniKraid),
        DestinationRoom: RoomDefinitions.MiniKraid,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(94, 6),
        DestinationScreen: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (1,22) is screen (0,1). Kraid's other arrival, VariaSuitToKraid at (30,22) in (1,1), lies on
    /// the same block row 22, one screen to the right.
    /// </summary>
    public static DoorDefinition KraidEyeDoorToKraid { get; } = new(
        Name: nameof(KraidEyeDoorToKraid),
        DestinationRoom: RoomDefinitions.Kraid,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0). Its way back, KraidRefillToKraidEyeDoor, carries
    /// KraidEyeDoorOpensScreen0x0, whose name matches the screen (0,0) that door lands on.
    /// </summary>
    public static DoorDefinition KraidEyeDoorToKraidRefill { get; } = new(
        Name: nameof(KraidEyeDoorToKraidRefill),
        DestinationRoom: RoomDefinitions.KraidRefill,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (30,22) is 16 + 14 and 16 + 6, giving screen (1,1). Its way back, KraidEyeDoorToKraid, lands
    /// at (1,22) in screen (0,1).
    /// </summary>
    public static DoorDefinition KraidToKraidEyeDoor { get; } = new(
        Name: nameof(KraidToKraidEyeDoor),
        DestinationRoom: RoomDefinitions.KraidEyeDoor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door at (1,6) in screen (0,0), and the only entry into VariaSuit. Its way back lands
    /// at (30,22) in Kraid's screen (1,1).
    /// </summary>
    public static DoorDefinition KraidToVariaSuit { get; } = new(
        Name: nameof(KraidToVariaSuit),
        DestinationRoom: RoomDefinitions.VariaSuit,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Shares its setup with SkreeBoostToRedTower, so editing that setup changes both arrivals in
    /// RedTower.
    /// </summary>
    public static DoorDefinition RedTowerRefillToRedTower { get; } = new(
        Name: nameof(RedTowerRefillToRedTower),
        DestinationRoom: RoomDefinitions.RedTower,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 150),
        DestinationScreen: new Position16<RoomScreens>(0, 9),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.RedTowerOpensScreens0x6And0x7);

    /// <summary>
    /// Left door at (14,6) in screen (0,0). Its setup, KraidEyeDoorOpensScreen0x0, appears in no
    /// other entry here. It therefore runs only for arrivals through this door, not for the other
    /// two KraidEyeDoor arrivals.
    /// </summary>
    public static DoorDefinition KraidRefillToKraidEyeDoor { get; } = new(
        Name: nameof(KraidRefillToKraidEyeDoor),
        DestinationRoom: RoomDefinitions.KraidEyeDoor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.KraidEyeDoorOpensScreen0x0);

    /// <summary>
    /// Sets ExchangesExploredMaps and carries a setup. (14,22) is column 14 of screen 0 and row 6
    /// of screen 1.
    /// </summary>
    public static DoorDefinition WarehouseEntranceToEastTunnel { get; } = new(
        Name: nameof(WarehouseEntranceToEastTunnel),
        DestinationRoom: RoomDefinitions.EastTunnel,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.EastTunnelClosesScreen0x0OpensScreen0x1TopAligned)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Right door at (1,6) in screen (0,0) of WarehouseZeela. The way back,
    /// WarehouseZeelaToWarehouseEntrance, is the only entry into WarehouseEntrance and carries
    /// WarehouseEntranceClosesScreen0x0OpensScreen1x0.
    /// </summary>
    public static DoorDefinition WarehouseEntranceToWarehouseZeela { get; } = new(
        Name: nameof(WarehouseEntranceToWarehouseZeela),
        DestinationRoom: RoomDefinitions.WarehouseZeela,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only Down entry among the four with SamusSpeed.None and no block. The other three are Up
    /// doors.
    /// </summary>
    public static DoorDefinition WarehouseEntranceToBusinessCenter { get; } = new(
        Name: nameof(WarehouseEntranceToBusinessCenter),
        DestinationRoom: RoomDefinitions.BusinessCenter,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// (30,22) is 16 + 14 and 16 + 6, giving screen (1,1). This is the same block and screen as
    /// KraidToKraidEyeDoor, but counted within Kraid rather than KraidEyeDoor.
    /// </summary>
    public static DoorDefinition VariaSuitToKraid { get; } = new(
        Name: nameof(VariaSuitToKraid),
        DestinationRoom: RoomDefinitions.Kraid,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(1, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// (62,6) is 3 × 16 + 14, giving screen (3,0).
    /// </summary>
    public static DoorDefinition WarehouseSaveToWarehouseKihunter { get; } = new(
        Name: nameof(WarehouseSaveToWarehouseKihunter),
        DestinationRoom: RoomDefinitions.WarehouseKihunter,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.WarehouseKihunterOpensScreens2x0And3x0TopAligned);

    /// <summary>
    /// (14,70) is 4 × 16 + 6 down, giving screen (0,4).
    /// </summary>
    public static DoorDefinition RedBrinstarSaveToCaterpillar { get; } = new(
        Name: nameof(RedBrinstarSaveToCaterpillar),
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);
}
