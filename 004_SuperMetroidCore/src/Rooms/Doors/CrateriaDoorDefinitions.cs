using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Each property is built once, when the class is first used, and every read returns that same
/// instance. No entry refers to another entry, so they can be reordered freely. Every entry keeps
/// LocalDoorId equal to its property name, so keep the two in step when renaming. DoorDirection is
/// the way of travel, as the arrival blocks show. Right doors land at a Left of 16k+1 and Left
/// doors at 16k+14, both at a Top of 16k+6. Down doors land at Top 2 and Up doors at a Top of
/// 16k+13, both at a Left of 16k+6. On each axis the arrival screen is the arrival block divided by
/// 16 and rounded down, so the two positions must change together. Every non-None setup starts with
/// the name of its destination room.
/// </summary>
public static partial class CrateriaDoorDefinitions
{
    /// <summary>
    /// Unlike every other entry, this one is not named after a pair of rooms. It goes Up with no
    /// closing behaviour and no arrival block. It keeps AxisDefault speed, which every other Up
    /// door here replaces with PixelsPerStep(1, 3, 4).
    /// </summary>
    public static DoorDefinition LandingSiteLandingCutscene { get; } = new(
        LocalDoorId: "LandingSiteLandingCutscene",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands near the right edge of Parlor screen 4, since Left 78 = 4 × 16 + 14 and
    /// 78 / 16 = 4. Unlike the six other doors into Parlor here, it passes no setup.
    /// </summary>
    public static DoorDefinition LandingSiteToParlor { get; } = new(
        LocalDoorId: "LandingSiteToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 78, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// An arrival block is null exactly where closing behaviour is None, across every entry here,
    /// so only the screen is given. Unlike the null-block Down doors, this one keeps AxisDefault
    /// speed.
    /// </summary>
    public static DoorDefinition LandingSiteToCrateriaTube { get; } = new(
        LocalDoorId: "LandingSiteToCrateriaTube",
        DestinationRoom: RoomDefinitions.CrateriaTube,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It lands at (78, 6) on screen (4, 0), the same arrival as LandingSiteToParlor though the
    /// room differs.
    /// </summary>
    public static DoorDefinition LandingSiteToGauntletEntrance { get; } = new(
        LocalDoorId: "LandingSiteToGauntletEntrance",
        DestinationRoom: RoomDefinitions.GauntletEntrance,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 78, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands one block in from the left edge of screen (0, 0).
    /// </summary>
    public static DoorDefinition LandingSiteToCrateriaPowerBombs { get; } = new(
        LocalDoorId: "LandingSiteToCrateriaPowerBombs",
        DestinationRoom: RoomDefinitions.CrateriaPowerBombs,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It lands on screen row 2, since Top 38 / 16 = 2. Of the doors into LandingSite here, only
    /// this one runs a setup.
    /// </summary>
    public static DoorDefinition GauntletEntranceToLandingSite { get; } = new(
        LocalDoorId: "GauntletEntranceToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 38),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.LandingSiteOpensScreen1x2TopAligned);

    /// <summary>
    /// Left 94 = 5 × 16 + 14, so the arrival sits on screen 5.
    /// </summary>
    public static DoorDefinition GauntletEntranceToGauntletEnergyTank { get; } = new(
        LocalDoorId: "GauntletEntranceToGauntletEnergyTank",
        DestinationRoom: RoomDefinitions.GauntletEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 94, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It shares its arrival numbers, (94, 6) on screen (5, 0), with
    /// GauntletEntranceToGauntletEnergyTank, but the rooms differ.
    /// </summary>
    public static DoorDefinition ParlorToTerminator { get; } = new(
        LocalDoorId: "ParlorToTerminator",
        DestinationRoom: RoomDefinitions.Terminator,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 94, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It lands on screen row 4 at the left edge, since Top 70 / 16 = 4.
    /// </summary>
    public static DoorDefinition ParlorToLandingSite { get; } = new(
        LocalDoorId: "ParlorToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 70),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Apart from the destination room, this is identical to ParlorToFlyway.
    /// </summary>
    public static DoorDefinition ParlorToPreMapFlyway { get; } = new(
        LocalDoorId: "ParlorToPreMapFlyway",
        DestinationRoom: RoomDefinitions.PreMapFlyway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Apart from the destination room, this is identical to ParlorToPreMapFlyway.
    /// </summary>
    public static DoorDefinition ParlorToFlyway { get; } = new(
        LocalDoorId: "ParlorToFlyway",
        DestinationRoom: RoomDefinitions.Flyway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As a Down door it lands at Top 2, and Left 22 = 16 + 6 puts it on screen column 1.
    /// </summary>
    public static DoorDefinition ParlorToClimb { get; } = new(
        LocalDoorId: "ParlorToClimb",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 22, Top: 2),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 14 = 0 × 16 + 14, so the arrival is on screen (0, 0).
    /// </summary>
    public static DoorDefinition ParlorToCrateriaSave { get; } = new(
        LocalDoorId: "ParlorToCrateriaSave",
        DestinationRoom: RoomDefinitions.CrateriaSave,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 30 = 16 + 14, so the arrival is on screen column 1.
    /// </summary>
    public static DoorDefinition ParlorToFinalMissileBombway { get; } = new(
        LocalDoorId: "ParlorToFinalMissileBombway",
        DestinationRoom: RoomDefinitions.FinalMissileBombway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 30, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 142 / 16 = 8 and Top 22 / 16 = 1, giving screen (8, 1).
    /// </summary>
    public static DoorDefinition CrateriaPowerBombsToLandingSite { get; } = new(
        LocalDoorId: "CrateriaPowerBombsToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 142, Top: 22),
        DestinationScreenPosition: new Position16<RoomScreens>(8, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at Left 17 = 16 + 1, one block into screen column 1 rather than column
    /// 0. The setup names screen 1x1 while the arrival screen is (1, 2), because setup screens are
    /// given by name and are not derived from the arrival.
    /// </summary>
    public static DoorDefinition CrateriaSaveToParlor { get; } = new(
        LocalDoorId: "CrateriaSaveToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 17, Top: 38),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// Left 30 / 16 = 1, so the screen is (1, 0).
    /// </summary>
    public static DoorDefinition WestOceanToMoat { get; } = new(
        LocalDoorId: "WestOceanToMoat",
        DestinationRoom: RoomDefinitions.Moat,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 30, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It sets ExchangesExploredMaps and runs a setup named for WreckedShipEntrance, while the
    /// arrival is the plain left-edge entry (1, 6).
    /// </summary>
    public static DoorDefinition WestOceanToWreckedShipEntrance { get; } = new(
        LocalDoorId: "WestOceanToWreckedShipEntrance",
        DestinationRoom: RoomDefinitions.WreckedShipEntrance,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.WreckedShipEntranceStartsTreadmillRightwards)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Like WestOceanToMoat, and unlike the other four WestOcean doors, this one leaves
    /// ExchangesExploredMaps unset.
    /// </summary>
    public static DoorDefinition WestOceanToBowlingAlleyPath { get; } = new(
        LocalDoorId: "WestOceanToBowlingAlleyPath",
        DestinationRoom: RoomDefinitions.BowlingAlleyPath,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It sets ExchangesExploredMaps with no setup. The object initializer runs after the
    /// constructor, so the flag sits outside the constructor's argument list.
    /// </summary>
    public static DoorDefinition WestOceanToAttic { get; } = new(
        LocalDoorId: "WestOceanToAttic",
        DestinationRoom: RoomDefinitions.Attic,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// This Right door lands at Left 33 = 2 × 16 + 1, on screen column 2. Its setup lists different
    /// screens from the one PreBowlingToBowlingAlley uses.
    /// </summary>
    public static DoorDefinition WestOceanToBowlingAlley { get; } = new(
        LocalDoorId: "WestOceanToBowlingAlley",
        DestinationRoom: RoomDefinitions.BowlingAlley,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 33, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens2x1And3x1And4x1And5x1)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// It has the same arrival, (1, 6), as WestOceanToAttic and likewise sets
    /// ExchangesExploredMaps.
    /// </summary>
    public static DoorDefinition WestOceanToGravitySuit { get; } = new(
        LocalDoorId: "WestOceanToGravitySuit",
        DestinationRoom: RoomDefinitions.GravitySuit,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Left 46 = 2 × 16 + 14 and Top 38 / 16 = 2, giving screen (2, 2).
    /// </summary>
    public static DoorDefinition BowlingAlleyPathToWestOcean { get; } = new(
        LocalDoorId: "BowlingAlleyPathToWestOcean",
        DestinationRoom: RoomDefinitions.WestOcean,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 38),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on the left edge of screen (0, 0) at default speed.
    /// </summary>
    public static DoorDefinition BowlingAlleyPathToPreBowling { get; } = new(
        LocalDoorId: "BowlingAlleyPathToPreBowling",
        DestinationRoom: RoomDefinitions.PreBowling,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Like the LandingSite door into the same room, this has no arrival block and no closing
    /// behaviour, and only screen (0, 0) is given.
    /// </summary>
    public static DoorDefinition CrateriaKihunterToCrateriaTube { get; } = new(
        LocalDoorId: "CrateriaKihunterToCrateriaTube",
        DestinationRoom: RoomDefinitions.CrateriaTube,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6), while the reverse door, MoatToCrateriaKihunter, lands on
    /// screen (2, 0).
    /// </summary>
    public static DoorDefinition CrateriaKihunterToMoat { get; } = new(
        LocalDoorId: "CrateriaKihunterToMoat",
        DestinationRoom: RoomDefinitions.Moat,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As a Down door it lands at Top 2, at Left 6 within screen column 0.
    /// </summary>
    public static DoorDefinition CrateriaKihunterToRedBrinstarElevator { get; } = new(
        LocalDoorId: "CrateriaKihunterToRedBrinstarElevator",
        DestinationRoom: RoomDefinitions.RedBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 6, Top: 2),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As an Up door it lands at Top 13, near the bottom of screen row 0. Like every closing Up
    /// door here, it takes PixelsPerStep(1, 3, 4).
    /// </summary>
    public static DoorDefinition ForgottenHighwayElevatorToForgottenHighwayElbow { get; } = new(
        LocalDoorId: "ForgottenHighwayElevatorToForgottenHighwayElbow",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElbow,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 6, Top: 13),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This is one of five SamusSpeed.None entries. All five go Down, have no closing behaviour and
    /// no arrival block, and set ExchangesExploredMaps.
    /// </summary>
    public static DoorDefinition ForgottenHighwayElevatorToMaridiaElevator { get; } = new(
        LocalDoorId: "ForgottenHighwayElevatorToMaridiaElevator",
        DestinationRoom: RoomDefinitions.MaridiaElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// This Left door lands on screen row 1, since Top 22 / 16 = 1. It sets ExchangesExploredMaps,
    /// which EastOceanToForgottenHighwayKagos does not.
    /// </summary>
    public static DoorDefinition EastOceanToElectricDeath { get; } = new(
        LocalDoorId: "EastOceanToElectricDeath",
        DestinationRoom: RoomDefinitions.ElectricDeath,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 22),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// It leaves ExchangesExploredMaps unset, unlike EastOceanToElectricDeath.
    /// </summary>
    public static DoorDefinition EastOceanToForgottenHighwayKagos { get; } = new(
        LocalDoorId: "EastOceanToForgottenHighwayKagos",
        DestinationRoom: RoomDefinitions.ForgottenHighwayKagos,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 110 / 16 = 6 and Top 70 / 16 = 4, so the screen is (6, 4).
    /// </summary>
    public static DoorDefinition ForgottenHighwayKagosToEastOcean { get; } = new(
        LocalDoorId: "ForgottenHighwayKagosToEastOcean",
        DestinationRoom: RoomDefinitions.EastOcean,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 110, Top: 70),
        DestinationScreenPosition: new Position16<RoomScreens>(6, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As a Down door it lands at Top 2, and Left 54 = 3 × 16 + 6 gives screen column 3.
    /// </summary>
    public static DoorDefinition ForgottenHighwayKagosToCrabMaze { get; } = new(
        LocalDoorId: "ForgottenHighwayKagosToCrabMaze",
        DestinationRoom: RoomDefinitions.CrabMaze,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 54, Top: 2),
        DestinationScreenPosition: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Up door lands at Top 61 = 3 × 16 + 13 on screen row 3, with the Up-door speed
    /// PixelsPerStep(1, 3, 4).
    /// </summary>
    public static DoorDefinition CrabMazeToForgottenHighwayKagos { get; } = new(
        LocalDoorId: "CrabMazeToForgottenHighwayKagos",
        DestinationRoom: RoomDefinitions.ForgottenHighwayKagos,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 6, Top: 61),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 3),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on screen row 1, since Top 22 / 16 = 1.
    /// </summary>
    public static DoorDefinition ForgottenHighwayElbowToCrabMaze { get; } = new(
        LocalDoorId: "ForgottenHighwayElbowToCrabMaze",
        DestinationRoom: RoomDefinitions.CrabMaze,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 22),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands at Left 14 on screen (0, 0).
    /// </summary>
    public static DoorDefinition CrabMazeToForgottenHighwayElbow { get; } = new(
        LocalDoorId: "CrabMazeToForgottenHighwayElbow",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElbow,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As a Down door it lands at (6, 2), on screen (0, 0).
    /// </summary>
    public static DoorDefinition ForgottenHighwayElbowToForgottenHighwayElevator { get; } = new(
        LocalDoorId: "ForgottenHighwayElbowToForgottenHighwayElevator",
        DestinationRoom: RoomDefinitions.ForgottenHighwayElevator,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 6, Top: 2),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 142 / 16 = 8 and Top 70 / 16 = 4, giving screen (8, 4).
    /// </summary>
    public static DoorDefinition CrateriaTubeToLandingSite { get; } = new(
        LocalDoorId: "CrateriaTubeToLandingSite",
        DestinationRoom: RoomDefinitions.LandingSite,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 142, Top: 70),
        DestinationScreenPosition: new Position16<RoomScreens>(8, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on the left edge of screen (0, 0).
    /// </summary>
    public static DoorDefinition CrateriaTubeToCrateriaKihunter { get; } = new(
        LocalDoorId: "CrateriaTubeToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 46 / 16 = 2, so the screen is (2, 0).
    /// </summary>
    public static DoorDefinition MoatToCrateriaKihunter { get; } = new(
        LocalDoorId: "MoatToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on screen row 4, since Top 70 / 16 = 4.
    /// </summary>
    public static DoorDefinition MoatToWestOcean { get; } = new(
        LocalDoorId: "MoatToWestOcean",
        DestinationRoom: RoomDefinitions.WestOcean,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 70),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Up door lands at Top 45 = 2 × 16 + 13 on screen (1, 2), since Left 22 / 16 = 1. It
    /// pairs the Up-door speed with a setup named for CrateriaKihunter.
    /// </summary>
    public static DoorDefinition RedBrinstarElevatorToCrateriaKihunter { get; } = new(
        LocalDoorId: "RedBrinstarElevatorToCrateriaKihunter",
        DestinationRoom: RoomDefinitions.CrateriaKihunter,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 22, Top: 45),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 2),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.CrateriaKihunterOpensScreens1x0And1x1);

    /// <summary>
    /// This is a SamusSpeed.None Down door with no closing behaviour, no arrival block and
    /// ExchangesExploredMaps set. It still carries a setup.
    /// </summary>
    public static DoorDefinition RedBrinstarElevatorToCaterpillar { get; } = new(
        LocalDoorId: "RedBrinstarElevatorToCaterpillar",
        DestinationRoom: RoomDefinitions.Caterpillar,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.CaterpillarOpensScreen0x2)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition GauntletEnergyTankToGauntletEntrance { get; } = new(
        LocalDoorId: "GauntletEnergyTankToGauntletEntrance",
        DestinationRoom: RoomDefinitions.GauntletEntrance,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands on screen (0, 0) and runs a setup named for GreenPiratesShaft, while
    /// the three other doors into that room here pass None.
    /// </summary>
    public static DoorDefinition GauntletEnergyTankToGreenPiratesShaft { get; } = new(
        LocalDoorId: "GauntletEnergyTankToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GreenPiratesShaftOpensScreen0x3);

    /// <summary>
    /// Left 30 / 16 = 1, so the screen is (1, 0).
    /// </summary>
    public static DoorDefinition PreBowlingToBowlingAlleyPath { get; } = new(
        LocalDoorId: "PreBowlingToBowlingAlleyPath",
        DestinationRoom: RoomDefinitions.BowlingAlleyPath,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 30, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This is the only horizontal door here with a non-default speed, PixelsPerStep(0, 5, 8). It
    /// lands on screen (0, 1), since Top 22 / 16 = 1. Its setup lists different screens from the
    /// one WestOceanToBowlingAlley uses, which arrives on screen (2, 0), so keep each setup matched
    /// to its own entry.
    /// </summary>
    public static DoorDefinition PreBowlingToBowlingAlley { get; } = new(
        LocalDoorId: "PreBowlingToBowlingAlley",
        DestinationRoom: RoomDefinitions.BowlingAlley,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 22),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 1),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(0, 5, 8),
        Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens2x0And3x0And4x0And5x0And5x1And0x2And1x2And5x2)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// This Up door lands on screen (1, 4), since Top 77 = 4 × 16 + 13 gives row 4 and Left 22 / 16
    /// = 1 gives column 1.
    /// </summary>
    public static DoorDefinition ClimbToParlor { get; } = new(
        LocalDoorId: "ClimbToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 22, Top: 77),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 4),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// This door and ClimbToCrateriaSuperLower reach the same room and differ only in arrival. This
    /// one lands at Top 6 on screen row 0.
    /// </summary>
    public static DoorDefinition ClimbToCrateriaSuperUpper { get; } = new(
        LocalDoorId: "ClimbToCrateriaSuperUpper",
        DestinationRoom: RoomDefinitions.CrateriaSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This door lands at Top 118 = 7 × 16 + 6 on screen row 7, against Top 6 for the Upper door
    /// into the same room.
    /// </summary>
    public static DoorDefinition ClimbToCrateriaSuperLower { get; } = new(
        LocalDoorId: "ClimbToCrateriaSuperLower",
        DestinationRoom: RoomDefinitions.CrateriaSuper,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 118),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition ClimbToPit { get; } = new(
        LocalDoorId: "ClimbToPit",
        DestinationRoom: RoomDefinitions.Pit,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 46 / 16 = 2 and Top 22 / 16 = 1, so the screen is (2, 1).
    /// </summary>
    public static DoorDefinition ClimbToTourianEscape4 { get; } = new(
        LocalDoorId: "ClimbToTourianEscape4",
        DestinationRoom: RoomDefinitions.TourianEscape4,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 22),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 30 / 16 = 1 and Top 134 / 16 = 8, so the screen is (1, 8).
    /// </summary>
    public static DoorDefinition PitToClimb { get; } = new(
        LocalDoorId: "PitToClimb",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 30, Top: 134),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 8),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition PitToElevatorToBlueBrinstar { get; } = new(
        LocalDoorId: "PitToElevatorToBlueBrinstar",
        DestinationRoom: RoomDefinitions.ElevatorToBlueBrinstar,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 46 / 16 = 2, so the screen is (2, 0).
    /// </summary>
    public static DoorDefinition ElevatorToBlueBrinstarToPit { get; } = new(
        LocalDoorId: "ElevatorToBlueBrinstarToPit",
        DestinationRoom: RoomDefinitions.Pit,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This is a SamusSpeed.None Down door with no arrival block. Its screen is (5, 0), the only
    /// such entry not on (0, 0).
    /// </summary>
    public static DoorDefinition ElevatorToBlueBrinstarToMorphBall { get; } = new(
        LocalDoorId: "ElevatorToBlueBrinstarToMorphBall",
        DestinationRoom: RoomDefinitions.MorphBall,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(5, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Left 46 / 16 = 2, so the screen is (2, 0).
    /// </summary>
    public static DoorDefinition BombTorizoToFlyway { get; } = new(
        LocalDoorId: "BombTorizoToFlyway",
        DestinationRoom: RoomDefinitions.Flyway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// It lands on screen (3, 2), since Left 62 / 16 = 3 and Top 38 / 16 = 2. Its setup both closes
    /// and opens screens, unlike the other Parlor setups here.
    /// </summary>
    public static DoorDefinition FlywayToParlor { get; } = new(
        LocalDoorId: "FlywayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 62, Top: 38),
        DestinationScreenPosition: new Position16<RoomScreens>(3, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorClosesScreen4x0OpensScreen3x1);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition FlywayToBombTorizo { get; } = new(
        LocalDoorId: "FlywayToBombTorizo",
        DestinationRoom: RoomDefinitions.BombTorizo,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 30 / 16 = 1 and Top 54 / 16 = 3, so the screen is (1, 3).
    /// </summary>
    public static DoorDefinition PreMapFlywayToParlor { get; } = new(
        LocalDoorId: "PreMapFlywayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 30, Top: 54),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition PreMapFlywayToCrateriaMap { get; } = new(
        LocalDoorId: "PreMapFlywayToCrateriaMap",
        DestinationRoom: RoomDefinitions.CrateriaMap,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands at Left 14 on screen row 4, since Top 70 / 16 = 4.
    /// </summary>
    public static DoorDefinition TerminatorToGreenPiratesShaft { get; } = new(
        LocalDoorId: "TerminatorToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 70),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on Parlor screen (0, 0). Its setup differs from ParlorOpensScreen1x1,
    /// which the doors arriving on screen column 1 use.
    /// </summary>
    public static DoorDefinition TerminatorToParlor { get; } = new(
        LocalDoorId: "TerminatorToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen0x0TopAligned);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition GreenBrinstarElevatorToLowerMushrooms { get; } = new(
        LocalDoorId: "GreenBrinstarElevatorToLowerMushrooms",
        DestinationRoom: RoomDefinitions.LowerMushrooms,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This is a SamusSpeed.None Down door with no arrival block that still runs a setup, named for
    /// GreenBrinstarMainShaft.
    /// </summary>
    public static DoorDefinition GreenBrinstarElevatorToGreenBrinstarMainShaft { get; } = new(
        LocalDoorId: "GreenBrinstarElevatorToGreenBrinstarMainShaft",
        DestinationRoom: RoomDefinitions.GreenBrinstarMainShaft,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.GreenBrinstarMainShaftOpensScreen1x7TopAligned)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// This Right door lands on screen row 6, since Top 102 = 6 × 16 + 6.
    /// </summary>
    public static DoorDefinition LowerMushroomsToGreenPiratesShaft { get; } = new(
        LocalDoorId: "LowerMushroomsToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 102),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands at (14, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition LowerMushroomsToGreenBrinstarElevator { get; } = new(
        LocalDoorId: "LowerMushroomsToGreenBrinstarElevator",
        DestinationRoom: RoomDefinitions.GreenBrinstarElevator,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 46 / 16 = 2, so the screen is (2, 0).
    /// </summary>
    public static DoorDefinition CrateriaMapToPreMapFlyway { get; } = new(
        LocalDoorId: "CrateriaMapToPreMapFlyway",
        DestinationRoom: RoomDefinitions.PreMapFlyway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands on screen row 2, since Top 38 / 16 = 2.
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToTerminator { get; } = new(
        LocalDoorId: "GreenPiratesShaftToTerminator",
        DestinationRoom: RoomDefinitions.Terminator,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 38),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 62 / 16 = 3, so the screen is (3, 0).
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToLowerMushrooms { get; } = new(
        LocalDoorId: "GreenPiratesShaftToLowerMushrooms",
        DestinationRoom: RoomDefinitions.LowerMushrooms,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 62, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(3, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToStatuesHallway { get; } = new(
        LocalDoorId: "GreenPiratesShaftToStatuesHallway",
        DestinationRoom: RoomDefinitions.StatuesHallway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6) and runs a setup named for GauntletEnergyTank, while
    /// GauntletEntranceToGauntletEnergyTank passes None.
    /// </summary>
    public static DoorDefinition GreenPiratesShaftToGauntletEnergyTank { get; } = new(
        LocalDoorId: "GreenPiratesShaftToGauntletEnergyTank",
        DestinationRoom: RoomDefinitions.GauntletEnergyTank,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GauntletEnergyTankOpensScreen4x0TopAligned);

    /// <summary>
    /// This door and CrateriaSuperToClimbLower differ in arrival row, Top 6 on row 0 against Top
    /// 118 on row 7. Each runs the setup naming its own screen, 2x0 here.
    /// </summary>
    public static DoorDefinition CrateriaSuperToClimbUpper { get; } = new(
        LocalDoorId: "CrateriaSuperToClimbUpper",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ClimbOpensScreen2x0TopAligned);

    /// <summary>
    /// It lands at Top 118 / 16 = 7 on screen (2, 7), and its setup names that screen, 2x7.
    /// </summary>
    public static DoorDefinition CrateriaSuperToClimbLower { get; } = new(
        LocalDoorId: "CrateriaSuperToClimbLower",
        DestinationRoom: RoomDefinitions.Climb,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 46, Top: 118),
        DestinationScreenPosition: new Position16<RoomScreens>(2, 7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ClimbOpensScreen2x7TopAligned);

    /// <summary>
    /// This Left door lands at (14, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition FinalMissileBombwayToFinalMissile { get; } = new(
        LocalDoorId: "FinalMissileBombwayToFinalMissile",
        DestinationRoom: RoomDefinitions.FinalMissile,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at Left 17 = 16 + 1, on screen (1, 3) since 54 / 16 = 3. It shares its
    /// setup with PreMapFlywayToParlor, which arrives on the same screen at Left 30.
    /// </summary>
    public static DoorDefinition FinalMissileBombwayToParlor { get; } = new(
        LocalDoorId: "FinalMissileBombwayToParlor",
        DestinationRoom: RoomDefinitions.Parlor,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 17, Top: 54),
        DestinationScreenPosition: new Position16<RoomScreens>(1, 3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ParlorOpensScreen1x1);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition FinalMissileToFinalMissileBombway { get; } = new(
        LocalDoorId: "FinalMissileToFinalMissileBombway",
        DestinationRoom: RoomDefinitions.FinalMissileBombway,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Left door lands on screen row 6, since Top 102 / 16 = 6.
    /// </summary>
    public static DoorDefinition StatuesHallwayToGreenPiratesShaft { get; } = new(
        LocalDoorId: "StatuesHallwayToGreenPiratesShaft",
        DestinationRoom: RoomDefinitions.GreenPiratesShaft,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 14, Top: 102),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Right door lands at (1, 6) on screen (0, 0).
    /// </summary>
    public static DoorDefinition StatuesHallwayToStatues { get; } = new(
        LocalDoorId: "StatuesHallwayToStatues",
        DestinationRoom: RoomDefinitions.Statues,
        Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 1, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left 78 = 4 × 16 + 14, so the screen is (4, 0).
    /// </summary>
    public static DoorDefinition StatuesToStatuesHallway { get; } = new(
        LocalDoorId: "StatuesToStatuesHallway",
        DestinationRoom: RoomDefinitions.StatuesHallway,
        Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        DestinationBlockPosition: new Position16<RoomBlocks>(Left: 78, Top: 6),
        DestinationScreenPosition: new Position16<RoomScreens>(4, 0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This is a SamusSpeed.None Down door with no closing behaviour and no arrival block. It lands
    /// on screen (0, 0) and sets ExchangesExploredMaps.
    /// </summary>
    public static DoorDefinition StatuesToTourianFirst { get; } = new(
        LocalDoorId: "StatuesToTourianFirst",
        DestinationRoom: RoomDefinitions.TourianFirst,
        Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        DestinationBlockPosition: null,
        DestinationScreenPosition: new Position16<RoomScreens>(0, 0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true
    };
}
