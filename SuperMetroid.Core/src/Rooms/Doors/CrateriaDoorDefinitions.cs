/*
 * Declares one door record per room-to-room transition as a static get-only property. Each record
 * is built once, when the class's static initialization runs, and the same instance comes back on
 * every read; the RoomDefinitions and DoorSetupDefinitions values it reads are taken at that
 * moment. Each record pairs a destination room with a direction and closing behaviour, an optional
 * block position in that room, a destination screen, a Samus speed profile and a setup. Some
 * entries also set ExchangesExploredMaps in an object initializer. In every entry the Name string
 * repeats the property name, a null block goes with DoorClosingBehavior.None, and the block,
 * integer-divided by 16, gives the destination screen.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class CrateriaDoorDefinitions
{
    /// <summary>
    /// This entry has no block position, and its closing behaviour is None; that pairing of a null
    /// block with None holds for every entry below. Although it faces Up, it uses the axis-default
    /// speed, unlike the Up entries that carry a block, which all use a per-step speed.
    /// </summary>
    public static DoorDefinition LandingSiteLandingCutscene { get; } = new(
        Name: "LandingSiteLandingCutscene",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left doors with a block put it in column 14 of the destination screen. Here x 78 is 4 × 16 +
    /// 14, giving screen x 4, and y 6 is row 6 of screen y 0. Every Left entry with a block here
    /// keeps column 14 and row 6 within its screen.
    /// </summary>
    public static DoorDefinition LandingSiteToParlor { get; } = new(
        Name: "LandingSiteToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 78, y: 6),
        DestinationScreen: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Right door with no block and no closing behaviour. CrateriaTubeToLandingSite is the way
    /// back, and unlike this one it carries a block and BlueDoorCloses.
    /// </summary>
    public static DoorDefinition LandingSiteToCrateriaTube { get; } = new(
        Name: "LandingSiteToCrateriaTube",
        DestinationRoom: RoomDefinitions.CrateriaTube,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The orientation, block, screen, speed and setup match LandingSiteToParlor exactly; only the
    /// name and room differ. The same block coordinates therefore name a spot in whichever
    /// destination room is given.
    /// </summary>
    public static DoorDefinition LandingSiteToGauntletEntrance { get; } = new(
        Name: "LandingSiteToGauntletEntrance",
        DestinationRoom: RoomDefinitions.GauntletEntrance,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 78, y: 6),
        DestinationScreen: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right doors with a block use column 1 and row 6 of the destination screen, so (1, 6) sits in
    /// screen (0, 0). CrateriaPowerBombsToLandingSite leads back and lands in screen (8, 1).
    /// </summary>
    public static DoorDefinition LandingSiteToCrateriaPowerBombs { get; } = new(
        Name: "LandingSiteToCrateriaPowerBombs",
        DestinationRoom: RoomDefinitions.CrateriaPowerBombs,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Lands in Landing Site screen (0, 2), since block y 38 is 2 × 16 + 6. Of all the entries into
    /// LandingSite here, only this one applies a setup other than DoorSetupDefinitions.None.
    /// </summary>
    public static DoorDefinition GauntletEntranceToLandingSite { get; } = new(
        Name: "GauntletEntranceToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 38),
        DestinationScreen: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.LandingSiteOpensScreen1x2TopAligned);

    /// <summary>
    /// Block x 94 is 5 × 16 + 14, giving screen x 5. ParlorToTerminator uses the same block and
    /// screen for a different destination room.
    /// </summary>
    public static DoorDefinition GauntletEntranceToGauntletEnergyTank { get; } = new(
        Name: "GauntletEntranceToGauntletEnergyTank",
        DestinationRoom: RoomDefinitions.GauntletEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 94, y: 6),
        DestinationScreen: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// TerminatorToParlor is the way back; it lands in Parlor screen (0, 0) and applies its own
    /// top-aligned setup there.
    /// </summary>
    public static DoorDefinition ParlorToTerminator { get; } = new(
        Name: "ParlorToTerminator",
        DestinationRoom: RoomDefinitions.Terminator,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 94, y: 6),
        DestinationScreen: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 70) lies in screen (0, 4), because 70 is 4 × 16 + 6. The reverse,
    /// LandingSiteToParlor, arrives in Parlor screen (4, 0) instead.
    /// </summary>
    public static DoorDefinition ParlorToLandingSite { get; } = new(
        Name: "ParlorToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// ParlorToPreMapFlyway and ParlorToFlyway differ only in name and destination room. Each
    /// arrives at block (1, 6) in screen (0, 0).
    /// </summary>
    public static DoorDefinition ParlorToPreMapFlyway { get; } = new(
        Name: "ParlorToPreMapFlyway",
        DestinationRoom: RoomDefinitions.PreMapFlyway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The setup stays None in this direction. FlywayToParlor, the way back, applies
    /// ParlorClosesScreen4x0OpensScreen3x1 on arrival.
    /// </summary>
    public static DoorDefinition ParlorToFlyway { get; } = new(
        Name: "ParlorToFlyway",
        DestinationRoom: RoomDefinitions.Flyway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down doors with a block put it in row 2 of the destination screen. Here (22, 2) is column 6
    /// of screen (1, 0), since 22 is 1 × 16 + 6. The opposite door, ClimbToParlor, is an Up door
    /// whose block sits in row 13 instead.
    /// </summary>
    public static DoorDefinition ParlorToClimb { get; } = new(
        Name: "ParlorToClimb",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 22, y: 2),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block x 14 is column 14 of screen x 0, the smallest x that any Left door with a block uses
    /// in this class.
    /// </summary>
    public static DoorDefinition ParlorToCrateriaSave { get; } = new(
        Name: "ParlorToCrateriaSave",
        DestinationRoom: RoomDefinitions.CrateriaSave,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Uses the same block (30, 6) and screen (1, 0) as WestOceanToMoat and
    /// PreBowlingToBowlingAlleyPath. FinalMissileBombwayToParlor comes back through a Right door at
    /// block (17, 54).
    /// </summary>
    public static DoorDefinition ParlorToFinalMissileBombway { get; } = new(
        Name: "ParlorToFinalMissileBombway",
        DestinationRoom: RoomDefinitions.FinalMissileBombway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 30, y: 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block x 142 is 8 × 16 + 14 and y 22 is 1 × 16 + 6, so the arrival screen is (8, 1).
    /// CrateriaTubeToLandingSite also uses column 142, but at row 70, which is screen (8, 4).
    /// </summary>
    public static DoorDefinition CrateriaPowerBombsToLandingSite { get; } = new(
        Name: "CrateriaPowerBombsToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 142, y: 22),
        DestinationScreen: new Position16<RoomScreens>(8, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right doors whose block x is above 1 still keep column 1 of their screen: 17 is 1 × 16 + 1,
    /// so screen x 1. ParlorOpensScreen1x1 is shared by four entries into Parlor, which arrive at
    /// screens (1, 2), (1, 3), (1, 3) and (1, 4).
    /// </summary>
    public static DoorDefinition CrateriaSaveToParlor { get; } = new(
        Name: "CrateriaSaveToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 17, y: 38),
        DestinationScreen: new Position16<RoomScreens>(1, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// MoatToWestOcean is the matching return, and it arrives at WestOcean screen (0, 4) rather
    /// than (0, 0).
    /// </summary>
    public static DoorDefinition WestOceanToMoat { get; } = new(
        Name: "WestOceanToMoat",
        DestinationRoom: RoomDefinitions.Moat,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 30, y: 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The object initializer sets ExchangesExploredMaps after the positional constructor has run,
    /// so the flag is not one of the constructor arguments. Entries without the initializer leave
    /// it at the type's default. This is the only entry here that uses
    /// WreckedShipEntranceStartsTreadmillRightwards.
    /// </summary>
    public static DoorDefinition WestOceanToWreckedShipEntrance { get; } = new(
        Name: "WestOceanToWreckedShipEntrance",
        DestinationRoom: RoomDefinitions.WreckedShipEntrance,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.WreckedShipEntranceStartsTreadmillRightwards)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Its block, screen and speed match WestOceanToAttic and WestOceanToGravitySuit, but it does
    /// not set ExchangesExploredMaps. The flag is therefore chosen door by door, not by source
    /// room.
    /// </summary>
    public static DoorDefinition WestOceanToBowlingAlleyPath { get; } = new(
        Name: "WestOceanToBowlingAlleyPath",
        DestinationRoom: RoomDefinitions.BowlingAlleyPath,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Sets ExchangesExploredMaps like the other WestOcean exits to WreckedShipEntrance,
    /// BowlingAlley and GravitySuit, but keeps the setup at None.
    /// </summary>
    public static DoorDefinition WestOceanToAttic { get; } = new(
        Name: "WestOceanToAttic",
        DestinationRoom: RoomDefinitions.Attic,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Arrives at block (33, 6): 33 is 2 × 16 + 1, which is screen x 2 at column 1.
    /// PreBowlingToBowlingAlley enters the same room at screen (0, 1), with a different closing
    /// setup and its own per-step speed.
    /// </summary>
    public static DoorDefinition WestOceanToBowlingAlley { get; } = new(
        Name: "WestOceanToBowlingAlley",
        DestinationRoom: RoomDefinitions.BowlingAlley,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 33, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens2x1And3x1And4x1And5x1)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Four of the six WestOcean doors here set ExchangesExploredMaps. Only the ones to
    /// BowlingAlleyPath and to Moat leave it unset.
    /// </summary>
    public static DoorDefinition WestOceanToGravitySuit { get; } = new(
        Name: "WestOceanToGravitySuit",
        DestinationRoom: RoomDefinitions.GravitySuit,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Lands in WestOcean screen (2, 2), since x 46 is 2 × 16 + 14 and y 38 is 2 × 16 + 6.
    /// </summary>
    public static DoorDefinition BowlingAlleyPathToWestOcean { get; } = new(
        Name: "BowlingAlleyPathToWestOcean",
        DestinationRoom: RoomDefinitions.WestOcean,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 38),
        DestinationScreen: new Position16<RoomScreens>(2, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Paired with PreBowlingToBowlingAlleyPath, which arrives back at block (30, 6) in screen (1,
    /// 0).
    /// </summary>
    public static DoorDefinition BowlingAlleyPathToPreBowling { get; } = new(
        Name: "BowlingAlleyPathToPreBowling",
        DestinationRoom: RoomDefinitions.PreBowling,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Left door with a null block and closing behaviour None. Together with
    /// LandingSiteToCrateriaTube it forms the two entries into CrateriaTube, and neither one has a
    /// block.
    /// </summary>
    public static DoorDefinition CrateriaKihunterToCrateriaTube { get; } = new(
        Name: "CrateriaKihunterToCrateriaTube",
        DestinationRoom: RoomDefinitions.CrateriaTube,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// MoatToCrateriaKihunter is the way back and arrives at block (46, 6), in screen (2, 0).
    /// </summary>
    public static DoorDefinition CrateriaKihunterToMoat { get; } = new(
        Name: "CrateriaKihunterToMoat",
        DestinationRoom: RoomDefinitions.Moat,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down door with block (6, 2), which is row 2 of screen (0, 0). The reverse,
    /// RedBrinstarElevatorToCrateriaKihunter, is an Up door with a per-step speed and an opening
    /// setup.
    /// </summary>
    public static DoorDefinition CrateriaKihunterToRedBrinstarElevator { get; } = new(
        Name: "CrateriaKihunterToRedBrinstarElevator",
        DestinationRoom: RoomDefinitions.RedBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 6, y: 2),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up doors with a block put it in row 13 of the destination screen, here (6, 13) in screen (0,
    /// 0). All four Up entries with a block use DoorSamusSpeed.PixelsPerStep(1, 3, 4) rather than
    /// AxisDefault.
    /// </summary>
    public static DoorDefinition ForgottenHighwayElevatorToForgottenHighwayElbow { get; } = new(
        Name: "ForgottenHighwayElevatorToForgottenHighwayElbow",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElbow,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 6, y: 13),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down door with no block, closing behaviour None and DoorSamusSpeed.None. Every entry here
    /// with speed None is also a Down door with a null block and ExchangesExploredMaps set.
    /// </summary>
    public static DoorDefinition ForgottenHighwayElevatorToMaridiaElevator { get; } = new(
        Name: "ForgottenHighwayElevatorToMaridiaElevator",
        DestinationRoom: RoomDefinitions.MaridiaElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// The block sits at row 22, which is 1 × 16 + 6, in screen (0, 1). ExchangesExploredMaps is
    /// set even though the orientation and speed match an ordinary Left door.
    /// </summary>
    public static DoorDefinition EastOceanToElectricDeath { get; } = new(
        Name: "EastOceanToElectricDeath",
        DestinationRoom: RoomDefinitions.ElectricDeath,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// ForgottenHighwayKagosToEastOcean is the way back and arrives deep in EastOcean, at screen
    /// (6, 4).
    /// </summary>
    public static DoorDefinition EastOceanToForgottenHighwayKagos { get; } = new(
        Name: "EastOceanToForgottenHighwayKagos",
        DestinationRoom: RoomDefinitions.ForgottenHighwayKagos,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (110, 70): 110 is 6 × 16 + 14 and 70 is 4 × 16 + 6, so the destination screen is (6,
    /// 4).
    /// </summary>
    public static DoorDefinition ForgottenHighwayKagosToEastOcean { get; } = new(
        Name: "ForgottenHighwayKagosToEastOcean",
        DestinationRoom: RoomDefinitions.EastOcean,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 110, y: 70),
        DestinationScreen: new Position16<RoomScreens>(6, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down door at row 2 of screen (3, 0), since x 54 is 3 × 16 + 6. The reverse,
    /// CrabMazeToForgottenHighwayKagos, is an Up door that arrives at screen (0, 3).
    /// </summary>
    public static DoorDefinition ForgottenHighwayKagosToCrabMaze { get; } = new(
        Name: "ForgottenHighwayKagosToCrabMaze",
        DestinationRoom: RoomDefinitions.CrabMaze,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 54, y: 2),
        DestinationScreen: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// An Up door where y 61 is 3 × 16 + 13, keeping the row-13 placement used by Up doors. It
    /// shares PixelsPerStep(1, 3, 4) with the other Up doors that have a block.
    /// </summary>
    public static DoorDefinition CrabMazeToForgottenHighwayKagos { get; } = new(
        Name: "CrabMazeToForgottenHighwayKagos",
        DestinationRoom: RoomDefinitions.ForgottenHighwayKagos,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 6, y: 61),
        DestinationScreen: new Position16<RoomScreens>(0, 3),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Right door at block (1, 22), which is column 1, row 6 of screen (0, 1).
    /// CrabMazeToForgottenHighwayElbow leads back to screen (0, 0).
    /// </summary>
    public static DoorDefinition ForgottenHighwayElbowToCrabMaze { get; } = new(
        Name: "ForgottenHighwayElbowToCrabMaze",
        DestinationRoom: RoomDefinitions.CrabMaze,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Arrives at (14, 6) in screen (0, 0). ParlorToCrateriaSave and
    /// LowerMushroomsToGreenBrinstarElevator use the same block in their own destination rooms.
    /// </summary>
    public static DoorDefinition CrabMazeToForgottenHighwayElbow { get; } = new(
        Name: "CrabMazeToForgottenHighwayElbow",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElbow,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down door with a row-2 block. ForgottenHighwayElevatorToForgottenHighwayElbow leads back
    /// as an Up door with a per-step speed.
    /// </summary>
    public static DoorDefinition ForgottenHighwayElbowToForgottenHighwayElevator { get; } = new(
        Name: "ForgottenHighwayElbowToForgottenHighwayElevator",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 6, y: 2),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Lands in LandingSite screen (8, 4), since 142 is 8 × 16 + 14 and 70 is 4 × 16 + 6.
    /// </summary>
    public static DoorDefinition CrateriaTubeToLandingSite { get; } = new(
        Name: "CrateriaTubeToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 142, y: 70),
        DestinationScreen: new Position16<RoomScreens>(8, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// CrateriaKihunterToCrateriaTube comes back with no block and no closing behaviour, while this
    /// direction carries both.
    /// </summary>
    public static DoorDefinition CrateriaTubeToCrateriaKihunter { get; } = new(
        Name: "CrateriaTubeToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 46 is 2 × 16 + 14, giving screen (2, 0).
    /// </summary>
    public static DoorDefinition MoatToCrateriaKihunter { get; } = new(
        Name: "MoatToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Enters WestOcean at screen (0, 4) rather than the top row, because y 70 is 4 × 16 + 6.
    /// </summary>
    public static DoorDefinition MoatToWestOcean { get; } = new(
        Name: "MoatToWestOcean",
        DestinationRoom: RoomDefinitions.WestOcean,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// An Up door where y 45 is 2 × 16 + 13 and x 22 is 1 × 16 + 6, so the screen is (1, 2). It is
    /// the only entry that uses CrateriaKihunterOpensScreens1x0And1x1.
    /// </summary>
    public static DoorDefinition RedBrinstarElevatorToCrateriaKihunter { get; } = new(
        Name: "RedBrinstarElevatorToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 22, y: 45),
        DestinationScreen: new Position16<RoomScreens>(1, 2),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.CrateriaKihunterOpensScreens1x0And1x1);

    /// <summary>
    /// A Down exit with speed None, no block and ExchangesExploredMaps set. It is one of two such
    /// exits that also apply a setup, here CaterpillarOpensScreen0x2.
    /// </summary>
    public static DoorDefinition RedBrinstarElevatorToCaterpillar { get; } = new(
        Name: "RedBrinstarElevatorToCaterpillar",
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.CaterpillarOpensScreen0x2)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// The reverse of GauntletEntranceToGauntletEnergyTank. This direction arrives at screen (0,
    /// 0), while that one arrives at screen (5, 0).
    /// </summary>
    public static DoorDefinition GauntletEnergyTankToGauntletEntrance { get; } = new(
        Name: "GauntletEnergyTankToGauntletEntrance",
        DestinationRoom: RoomDefinitions.GauntletEntrance,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Arrives at GreenPiratesShaft screen (0, 0) and applies GreenPiratesShaftOpensScreen0x3. The
    /// other three entries into GreenPiratesShaft arrive at screens (0, 4) and (0, 6) and use setup
    /// None.
    /// </summary>
    public static DoorDefinition GauntletEnergyTankToGreenPiratesShaft { get; } = new(
        Name: "GauntletEnergyTankToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenPiratesShaftOpensScreen0x3);

    /// <summary>
    /// x 30 is 1 × 16 + 14, so the destination screen is (1, 0).
    /// </summary>
    public static DoorDefinition PreBowlingToBowlingAlleyPath { get; } = new(
        Name: "PreBowlingToBowlingAlleyPath",
        DestinationRoom: RoomDefinitions.BowlingAlleyPath,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 30, y: 6),
        DestinationScreen: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry here with DoorSamusSpeed.PixelsPerStep(0, 5, 8). Its block (1, 22) is column
    /// 1, row 6 of screen (0, 1). Its setup closes more screens than the BowlingAlley setup used by
    /// WestOceanToBowlingAlley.
    /// </summary>
    public static DoorDefinition PreBowlingToBowlingAlley { get; } = new(
        Name: "PreBowlingToBowlingAlley",
        DestinationRoom: RoomDefinitions.BowlingAlley,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 22),
        DestinationScreen: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(0, 5, 8),
        Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens2x0And3x0And4x0And5x0And5x1And0x2And1x2And5x2)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// An Up door at y 77, which is 4 × 16 + 13, so the screen is (1, 4). It shares
    /// ParlorOpensScreen1x1 with three other doors into Parlor.
    /// </summary>
    public static DoorDefinition ClimbToParlor { get; } = new(
        Name: "ClimbToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 22, y: 77),
        DestinationScreen: new Position16<RoomScreens>(1, 4),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// ClimbToCrateriaSuperUpper and ClimbToCrateriaSuperLower lead to the same room and differ
    /// only in block and screen. This one uses (1, 6) in screen (0, 0); the Lower one uses (1, 118)
    /// in screen (0, 7), since 118 is 7 × 16 + 6.
    /// </summary>
    public static DoorDefinition ClimbToCrateriaSuperUpper { get; } = new(
        Name: "ClimbToCrateriaSuperUpper",
        DestinationRoom: RoomDefinitions.CrateriaSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The lower of the two doors into CrateriaSuper. CrateriaSuperToClimbLower is its return and
    /// arrives at Climb screen (2, 7).
    /// </summary>
    public static DoorDefinition ClimbToCrateriaSuperLower { get; } = new(
        Name: "ClimbToCrateriaSuperLower",
        DestinationRoom: RoomDefinitions.CrateriaSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 118),
        DestinationScreen: new Position16<RoomScreens>(0, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// PitToClimb returns to Climb much lower down, at screen (1, 8).
    /// </summary>
    public static DoorDefinition ClimbToPit { get; } = new(
        Name: "ClimbToPit",
        DestinationRoom: RoomDefinitions.Pit,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 46 is 2 × 16 + 14 and y 22 is 1 × 16 + 6, so the destination screen is (2, 1).
    /// </summary>
    public static DoorDefinition ClimbToTourianEscape4 { get; } = new(
        Name: "ClimbToTourianEscape4",
        DestinationRoom: RoomDefinitions.TourianEscape4,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 22),
        DestinationScreen: new Position16<RoomScreens>(2, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// y 134 is 8 × 16 + 6, so the screen is (1, 8), the largest screen y among these entries.
    /// </summary>
    public static DoorDefinition PitToClimb { get; } = new(
        Name: "PitToClimb",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 30, y: 134),
        DestinationScreen: new Position16<RoomScreens>(1, 8),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// ElevatorToBlueBrinstarToPit leads back to Pit screen (2, 0).
    /// </summary>
    public static DoorDefinition PitToElevatorToBlueBrinstar { get; } = new(
        Name: "PitToElevatorToBlueBrinstar",
        DestinationRoom: RoomDefinitions.ElevatorToBlueBrinstar,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 46 is 2 × 16 + 14, so the block lies in screen x 2 at column 14.
    /// </summary>
    public static DoorDefinition ElevatorToBlueBrinstarToPit { get; } = new(
        Name: "ElevatorToBlueBrinstarToPit",
        DestinationRoom: RoomDefinitions.Pit,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down exit with speed None and ExchangesExploredMaps set, arriving with no block at
    /// MorphBall screen (5, 0). Among the speed-None exits, it is the only one whose destination
    /// screen is not (0, 0).
    /// </summary>
    public static DoorDefinition ElevatorToBlueBrinstarToMorphBall { get; } = new(
        Name: "ElevatorToBlueBrinstarToMorphBall",
        DestinationRoom: RoomDefinitions.MorphBall,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// A Left door to Flyway screen (2, 0). FlywayToBombTorizo is the reverse.
    /// </summary>
    public static DoorDefinition BombTorizoToFlyway { get; } = new(
        Name: "BombTorizoToFlyway",
        DestinationRoom: RoomDefinitions.Flyway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Arrives in Parlor screen (3, 2) from block (62, 38), since 62 is 3 × 16 + 14 and 38 is 2 ×
    /// 16 + 6. It uses ParlorClosesScreen4x0OpensScreen3x1, which no other entry uses.
    /// </summary>
    public static DoorDefinition FlywayToParlor { get; } = new(
        Name: "FlywayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 62, y: 38),
        DestinationScreen: new Position16<RoomScreens>(3, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorClosesScreen4x0OpensScreen3x1);

    /// <summary>
    /// A Right door at (1, 6) in screen (0, 0) with setup None, the return of BombTorizoToFlyway.
    /// </summary>
    public static DoorDefinition FlywayToBombTorizo { get; } = new(
        Name: "FlywayToBombTorizo",
        DestinationRoom: RoomDefinitions.BombTorizo,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// y 54 is 3 × 16 + 6, so the screen is (1, 3). FinalMissileBombwayToParlor reaches the same
    /// screen with block (17, 54).
    /// </summary>
    public static DoorDefinition PreMapFlywayToParlor { get; } = new(
        Name: "PreMapFlywayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 30, y: 54),
        DestinationScreen: new Position16<RoomScreens>(1, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// CrateriaMapToPreMapFlyway leads back and arrives at screen (2, 0).
    /// </summary>
    public static DoorDefinition PreMapFlywayToCrateriaMap { get; } = new(
        Name: "PreMapFlywayToCrateriaMap",
        DestinationRoom: RoomDefinitions.CrateriaMap,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 14 and y 70 (4 × 16 + 6) place the block in screen (0, 4) of GreenPiratesShaft.
    /// </summary>
    public static DoorDefinition TerminatorToGreenPiratesShaft { get; } = new(
        Name: "TerminatorToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 70),
        DestinationScreen: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Right door into Parlor screen (0, 0) using ParlorOpensScreen0x0TopAligned. Every entry
    /// into Parlor except LandingSiteToParlor applies one of the three Parlor setups.
    /// </summary>
    public static DoorDefinition TerminatorToParlor { get; } = new(
        Name: "TerminatorToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen0x0TopAligned);

    /// <summary>
    /// A Right door at (1, 6) in screen (0, 0). LowerMushroomsToGreenBrinstarElevator is its
    /// reverse.
    /// </summary>
    public static DoorDefinition GreenBrinstarElevatorToLowerMushrooms { get; } = new(
        Name: "GreenBrinstarElevatorToLowerMushrooms",
        DestinationRoom: RoomDefinitions.LowerMushrooms,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Down exit with speed None, no block and ExchangesExploredMaps set. It is one of two such
    /// exits that also apply a setup.
    /// </summary>
    public static DoorDefinition GreenBrinstarElevatorToGreenBrinstarMainShaft { get; } = new(
        Name: "GreenBrinstarElevatorToGreenBrinstarMainShaft",
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreen1x7TopAligned)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// y 102 is 6 × 16 + 6, so the screen is (0, 6). StatuesHallwayToGreenPiratesShaft arrives at
    /// the same screen but uses block (14, 102), because it is a Left door.
    /// </summary>
    public static DoorDefinition LowerMushroomsToGreenPiratesShaft { get; } = new(
        Name: "LowerMushroomsToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Left door at (14, 6) in screen (0, 0) with setup None.
    /// </summary>
    public static DoorDefinition LowerMushroomsToGreenBrinstarElevator { get; } = new(
        Name: "LowerMushroomsToGreenBrinstarElevator",
        DestinationRoom: RoomDefinitions.GreenBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// 46 is 2 × 16 + 14, giving screen x 2.
    /// </summary>
    public static DoorDefinition CrateriaMapToPreMapFlyway { get; } = new(
        Name: "CrateriaMapToPreMapFlyway",
        DestinationRoom: RoomDefinitions.PreMapFlyway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// A Right door at (1, 38), which is row 6 of screen (0, 2).
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToTerminator { get; } = new(
        Name: "GreenPiratesShaftToTerminator",
        DestinationRoom: RoomDefinitions.Terminator,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 38),
        DestinationScreen: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 62 is 3 × 16 + 14, so this lands in LowerMushrooms screen (3, 0).
    /// GreenBrinstarElevatorToLowerMushrooms arrives at (0, 0) instead.
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToLowerMushrooms { get; } = new(
        Name: "GreenPiratesShaftToLowerMushrooms",
        DestinationRoom: RoomDefinitions.LowerMushrooms,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 62, y: 6),
        DestinationScreen: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// StatuesHallwayToGreenPiratesShaft comes back to screen (0, 6).
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToStatuesHallway { get; } = new(
        Name: "GreenPiratesShaftToStatuesHallway",
        DestinationRoom: RoomDefinitions.StatuesHallway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Uses GauntletEnergyTankOpensScreen4x0TopAligned. GauntletEntranceToGauntletEnergyTank enters
    /// the same room at screen (5, 0) with setup None.
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToGauntletEnergyTank { get; } = new(
        Name: "GreenPiratesShaftToGauntletEnergyTank",
        DestinationRoom: RoomDefinitions.GauntletEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GauntletEnergyTankOpensScreen4x0TopAligned);

    /// <summary>
    /// CrateriaSuperToClimbUpper and CrateriaSuperToClimbLower mirror the two Climb exits into
    /// CrateriaSuper. Both use block column 46 (2 × 16 + 14), and each has its own top-aligned
    /// Climb setup.
    /// </summary>
    public static DoorDefinition CrateriaSuperToClimbUpper { get; } = new(
        Name: "CrateriaSuperToClimbUpper",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 6),
        DestinationScreen: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ClimbOpensScreen2x0TopAligned);

    /// <summary>
    /// y 118 is 7 × 16 + 6, so the destination screen is (2, 7).
    /// </summary>
    public static DoorDefinition CrateriaSuperToClimbLower { get; } = new(
        Name: "CrateriaSuperToClimbLower",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 46, y: 118),
        DestinationScreen: new Position16<RoomScreens>(2, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ClimbOpensScreen2x7TopAligned);

    /// <summary>
    /// A Left door at (14, 6) in FinalMissile, screen (0, 0).
    /// </summary>
    public static DoorDefinition FinalMissileBombwayToFinalMissile { get; } = new(
        Name: "FinalMissileBombwayToFinalMissile",
        DestinationRoom: RoomDefinitions.FinalMissile,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block x 17 is 1 × 16 + 1 and y 54 is 3 × 16 + 6, so the screen is (1, 3).
    /// </summary>
    public static DoorDefinition FinalMissileBombwayToParlor { get; } = new(
        Name: "FinalMissileBombwayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 17, y: 54),
        DestinationScreen: new Position16<RoomScreens>(1, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// A Right door at (1, 6) leading back into FinalMissileBombway, screen (0, 0).
    /// </summary>
    public static DoorDefinition FinalMissileToFinalMissileBombway { get; } = new(
        Name: "FinalMissileToFinalMissileBombway",
        DestinationRoom: RoomDefinitions.FinalMissileBombway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 14 and y 102 (6 × 16 + 6) put the block in screen (0, 6).
    /// </summary>
    public static DoorDefinition StatuesHallwayToGreenPiratesShaft { get; } = new(
        Name: "StatuesHallwayToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 14, y: 102),
        DestinationScreen: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// StatuesToStatuesHallway comes back at (78, 6), in screen (4, 0).
    /// </summary>
    public static DoorDefinition StatuesHallwayToStatues { get; } = new(
        Name: "StatuesHallwayToStatues",
        DestinationRoom: RoomDefinitions.Statues,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 1, y: 6),
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// x 78 is 4 × 16 + 14, giving screen x 4.
    /// </summary>
    public static DoorDefinition StatuesToStatuesHallway { get; } = new(
        Name: "StatuesToStatuesHallway",
        DestinationRoom: RoomDefinitions.StatuesHallway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(x: 78, y: 6),
        DestinationScreen: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The last of the five exits with DoorSamusSpeed.None, no block, closing behaviour None and
    /// ExchangesExploredMaps set.
    /// </summary>
    public static DoorDefinition StatuesToTourianFirst { get; } = new(
        Name: "StatuesToTourianFirst",
        DestinationRoom: RoomDefinitions.TourianFirst,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };
}
