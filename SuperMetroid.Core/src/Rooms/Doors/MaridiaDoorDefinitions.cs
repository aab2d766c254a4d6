/*
 * Holds a fixed table of door transitions as static DoorDefinition properties; each initializer
 * runs once, so every read of a property returns the same object. Each definition carries a name
 * string, a target room from RoomDefinitions, a DoorOrientation pairing a DoorDirection with a
 * DoorClosingBehavior, an optional RoomObjectBlock, a DestinationScreen, a DoorSamusSpeed and a
 * Setup from DoorSetupDefinitions. The spatial values follow fixed rules. Integer-dividing a
 * non-null block's coordinates by 16 gives the destination screen, and a null block occurs exactly
 * where the closing behavior is None. Four entries also set ExchangesExploredMaps through an
 * object initializer.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class MaridiaDoorDefinitions
{
    /// <summary>
    /// Sets the block rule traced once. In integer division, 14 / 16 = 0 and 38 / 16 = 2 give
    /// screen (0x0, 0x2), as listed. Every entry with a block passes this check, so a block and its
    /// screen must be changed together. Every Left door with a block sits 14 across and 6 down
    /// inside its screen: 38 = 2 × 16 + 6.
    /// </summary>
    public static DoorDefinition GlassTunnelSaveToGlassTunnel { get; } = new(
        "GlassTunnelSaveToGlassTunnel",
        RoomDefinitions.GlassTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// First Up door. 22 = 1 × 16 + 6 and 125 = 7 × 16 + 13 put the block 6 across and 13 down in
    /// screen (0x1, 0x7), and every Up door with a block uses that same (6, 13) offset. Each Up
    /// door with BlueDoorCloses uses a PixelsPerStep speed instead of AxisDefault, here with
    /// arguments (2, 0, 1).
    /// </summary>
    public static DoorDefinition GlassTunnelToMainStreet { get; } = new(
        "GlassTunnelToMainStreet",
        RoomDefinitions.MainStreet,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(22, 125),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x7),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(2, 0, 1),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Uses the Left offset (14, 6) inside screen (0x0, 0x0) of WestTunnel; 14 / 16 = 0 and 6 / 16
    /// = 0.
    /// </summary>
    public static DoorDefinition GlassTunnelToWestTunnel { get; } = new(
        "GlassTunnelToWestTunnel",
        RoomDefinitions.WestTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right doors place the block in column 1 of their screen with the usual 6-down row offset.
    /// Here 22 = 1 × 16 + 6 selects screen row 0x1. The Setup is one of the few that is not
    /// DoorSetupDefinitions.None, and it is passed independently of DestinationScreen.
    /// </summary>
    public static DoorDefinition GlassTunnelToEastTunnel { get; } = new(
        "GlassTunnelToEastTunnel",
        RoomDefinitions.EastTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.EastTunnelClosesScreen0x0OpensScreen0x1TopAligned);

    /// <summary>
    /// Reverses GlassTunnelSaveToGlassTunnel. The two carry different blocks, (1, 6) here and (14,
    /// 38) there, because each block must agree with its own destination screen.
    /// </summary>
    public static DoorDefinition GlassTunnelToGlassTunnelSave { get; } = new(
        "GlassTunnelToGlassTunnelSave",
        RoomDefinitions.GlassTunnelSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// First entry with DoorClosingBehavior.None. Throughout the table that behavior comes with a
    /// null RoomObjectBlock, and every BlueDoorCloses entry has a block, so keep the two in step
    /// when changing either. The Setup and screen (0x0, 0x1) are shared with
    /// EastTunnelToGlassTunnel.
    /// </summary>
    public static DoorDefinition WestTunnelToGlassTunnel { get; } = new(
        "WestTunnelToGlassTunnel",
        RoomDefinitions.GlassTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GlassTunnelClosesScreens0x0And0x2OpensScreen0x1TopAligned);

    /// <summary>
    /// One of four entries that set ExchangesExploredMaps to true in an object initializer after
    /// the constructor call. The rest leave it at the DoorDefinition default. Block (30, 22) gives
    /// 30 / 16 = 1 and 22 / 16 = 1, screen (0x1, 0x1).
    /// </summary>
    public static DoorDefinition WestTunnelToBelowSpazer { get; } = new(
        "WestTunnelToBelowSpazer",
        RoomDefinitions.BelowSpazer,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 22),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true,
    };

    /// <summary>
    /// Matches WestTunnelToGlassTunnel in every field except the name and direction, Left here
    /// against Right there. Both tunnels therefore arrive in screen (0x0, 0x1) with the same Setup.
    /// </summary>
    public static DoorDefinition EastTunnelToGlassTunnel { get; } = new(
        "EastTunnelToGlassTunnel",
        RoomDefinitions.GlassTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.GlassTunnelClosesScreens0x0And0x2OpensScreen0x1TopAligned);

    /// <summary>
    /// Also sets ExchangesExploredMaps. Its block (1, 6) is the plain Right-door offset in screen
    /// (0x0, 0x0).
    /// </summary>
    public static DoorDefinition EastTunnelToWarehouseEntrance { get; } = new(
        "EastTunnelToWarehouseEntrance",
        RoomDefinitions.WarehouseEntrance,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true,
    };

    /// <summary>
    /// Shares its Setup and screen (0x0, 0x1) with MaridiaMapToCrabHole, although that entry faces
    /// Left with block (14, 22) while this one faces Right with block (1, 22). The row is the same
    /// in both, 22 / 16 = 1.
    /// </summary>
    public static DoorDefinition EastTunnelToCrabHole { get; } = new(
        "EastTunnelToCrabHole",
        RoomDefinitions.CrabHole,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CrabHoleClosesScreen0x0OpensScreen0x1TopAligned);

    /// <summary>
    /// First Down door. Its block (6, 2) is the offset every Down door with a block uses. It is the
    /// only Down entry with a PixelsPerStep speed, (1, 7, 16); all other Down entries use
    /// AxisDefault.
    /// </summary>
    public static DoorDefinition MainStreetToGlassTunnel { get; } = new(
        "MainStreetToGlassTunnel",
        RoomDefinitions.GlassTunnel,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 2),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 7, 16),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right-door block (1, 6) in screen (0x0, 0x0), with AxisDefault speed and no Setup, the
    /// values shared by many Right entries below.
    /// </summary>
    public static DoorDefinition MainStreetToCrabTunnel { get; } = new(
        "MainStreetToCrabTunnel",
        RoomDefinitions.CrabTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block row 38 = 2 × 16 + 6 matches the destination row 0x2, and column 1 keeps it in screen
    /// column 0x0.
    /// </summary>
    public static DoorDefinition MainStreetToFishTank { get; } = new(
        "MainStreetToFishTank",
        RoomDefinitions.FishTank,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// This Upper entry and the Lower one below both target MtEverest but differ in every spatial
    /// field. Here the block is (1, 6), the screen is (0x0, 0x0) and the behavior is
    /// BlueDoorCloses.
    /// </summary>
    public static DoorDefinition MainStreetToMtEverestUpper { get; } = new(
        "MainStreetToMtEverestUpper",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Lower counterpart of MainStreetToMtEverestUpper: no block, closing behavior None and screen
    /// (0x1, 0x2). Only the name string and these fields tell it apart from the Upper entry, since
    /// both pass RoomDefinitions.MtEverest.
    /// </summary>
    public static DoorDefinition MainStreetToMtEverestLower { get; } = new(
        "MainStreetToMtEverestLower",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// As in every entry, the first argument repeats the property name exactly, so a rename must
    /// change both. Block (46, 102) gives 46 = 2 × 16 + 14 and 102 = 6 × 16 + 6, so screen (0x2,
    /// 0x6).
    /// </summary>
    public static DoorDefinition FishTankToMainStreet { get; } = new(
        "FishTankToMainStreet",
        RoomDefinitions.MainStreet,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 102),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x6),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Row 54 = 3 × 16 + 6 selects screen row 0x3, matching destination (0x0, 0x3).
    /// </summary>
    public static DoorDefinition FishTankToMamaTurtle { get; } = new(
        "FishTankToMamaTurtle",
        RoomDefinitions.MamaTurtle,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 54),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The Left and Right variants into MtEverest share row 61 = 3 × 16 + 13 and the speed (1, 3,
    /// 4). Only the column differs, 22 / 16 = 1 here, giving screen (0x1, 0x3).
    /// </summary>
    public static DoorDefinition FishTankToMtEverestLeft { get; } = new(
        "FishTankToMtEverestLeft",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(22, 61),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x3),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Column 70 = 4 × 16 + 6 moves this variant to screen (0x4, 0x3), three screen columns past
    /// the Left variant's 0x1. The names Left and Right label the two variants; both doors face Up.
    /// </summary>
    public static DoorDefinition FishTankToMtEverestRight { get; } = new(
        "FishTankToMtEverestRight",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(70, 61),
        DestinationScreen: new Position16<RoomScreens>(0x4, 0x3),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 38) equals (3 × 16 + 14, 2 × 16 + 6), the Left offset inside screen (0x3, 0x2).
    /// </summary>
    public static DoorDefinition MamaTurtleToFishTank { get; } = new(
        "MamaTurtleToFishTank",
        RoomDefinitions.FishTank,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 38),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Targets the same screen (0x1, 0x7) as GlassTunnelToMainStreet but with the Left offset. Here
    /// 30 = 16 + 14 and 118 = 7 × 16 + 6, while that entry uses the Up offset at (22, 125).
    /// </summary>
    public static DoorDefinition CrabTunnelToMainStreet { get; } = new(
        "CrabTunnelToMainStreet",
        RoomDefinitions.MainStreet,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 118),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x7),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Blockless passage with closing behavior None into screen (0x0, 0x0) of CrabHole. Its
    /// reverse, CrabHoleToCrabTunnel, has block (62, 6) and BlueDoorCloses, so the two directions
    /// of a passage need not match.
    /// </summary>
    public static DoorDefinition CrabTunnelToCrabHole { get; } = new(
        "CrabTunnelToCrabHole",
        RoomDefinitions.CrabHole,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up door with speed (1, 3, 4). 38 = 2 × 16 + 6 and 29 = 16 + 13 place the block in screen
    /// (0x2, 0x1).
    /// </summary>
    public static DoorDefinition MtEverestToRedFish { get; } = new(
        "MtEverestToRedFish",
        RoomDefinitions.RedFish,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(38, 29),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x1),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Column 30 = 16 + 14 and row 6 give screen (0x1, 0x0) of MainStreet.
    /// </summary>
    public static DoorDefinition MtEverestToMainStreetUpper { get; } = new(
        "MtEverestToMainStreetUpper",
        RoomDefinitions.MainStreet,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The Left and Right Down variants into FishTank share row 2. Their columns, 6 and 54 = 3 × 16
    /// + 6, select screen columns 0x0 and 0x3.
    /// </summary>
    public static DoorDefinition MtEverestToFishTankLeft { get; } = new(
        "MtEverestToFishTankLeft",
        RoomDefinitions.FishTank,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 2),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// 54 / 16 = 3 selects screen (0x3, 0x0). The speed stays AxisDefault even though the door
    /// faces Down.
    /// </summary>
    public static DoorDefinition MtEverestToFishTankRight { get; } = new(
        "MtEverestToFishTankRight",
        RoomDefinitions.FishTank,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(54, 2),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Blockless partner of MtEverestToMainStreetUpper, with None behavior and screen (0x2, 0x2).
    /// </summary>
    public static DoorDefinition MtEverestToMainStreetLower { get; } = new(
        "MtEverestToMainStreetLower",
        RoomDefinitions.MainStreet,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 38) places the Right offset in row 2 of CrabShaft, since 38 = 2 × 16 + 6.
    /// </summary>
    public static DoorDefinition MtEverestToCrabShaft { get; } = new(
        "MtEverestToCrabShaft",
        RoomDefinitions.CrabShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down offset (6, 2) inside screen column 0x2, since 38 = 2 × 16 + 6; row 2 / 16 = 0.
    /// </summary>
    public static DoorDefinition RedFishToMtEverest { get; } = new(
        "RedFishToMtEverest",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(38, 2),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry that both sets ExchangesExploredMaps and passes a Setup other than None.
    /// Block (46, 54) equals (2 × 16 + 14, 3 × 16 + 6), giving screen (0x2, 0x3).
    /// </summary>
    public static DoorDefinition RedFishToCaterpillar { get; } = new(
        "RedFishToCaterpillar",
        RoomDefinitions.Caterpillar,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 54),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CaterpillarClosesScreen0x3OpensScreen1x3TopAligned)
    {
        ExchangesExploredMaps = true,
    };

    /// <summary>
    /// The only Right-facing entry with a PixelsPerStep speed, (1, 1, 4). Its block and screen
    /// still follow the usual Right values, (1, 6) in (0x0, 0x0).
    /// </summary>
    public static DoorDefinition WateringHoleToNorthwestMaridiaBug { get; } = new(
        "WateringHoleToNorthwestMaridiaBug",
        RoomDefinitions.NorthwestMaridiaBug,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 1, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Reverses WateringHoleToNorthwestMaridiaBug but uses AxisDefault speed. Block (30, 6) equals
    /// (16 + 14, 6), giving screen (0x1, 0x0).
    /// </summary>
    public static DoorDefinition NorthwestMaridiaBugToWateringHole { get; } = new(
        "NorthwestMaridiaBugToWateringHole",
        RoomDefinitions.WateringHole,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Row 22 = 16 + 6 selects screen row 0x1 for this Right door.
    /// </summary>
    public static DoorDefinition NorthwestMaridiaBugToPseudoPlasmaSpark { get; } = new(
        "NorthwestMaridiaBugToPseudoPlasmaSpark",
        RoomDefinitions.PseudoPlasmaSpark,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Column 94 = 5 × 16 + 14 is the Left offset in screen column 0x5, and row 6 keeps it in row
    /// 0x0.
    /// </summary>
    public static DoorDefinition CrabShaftToMtEverest { get; } = new(
        "CrabShaftToMtEverest",
        RoomDefinitions.MtEverest,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(94, 6),
        DestinationScreen: new Position16<RoomScreens>(0x5, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up door with speed (1, 3, 4). Block (6, 45) equals (6, 2 × 16 + 13), giving screen (0x0,
    /// 0x2). PseudoPlasmaSparkToCrabShaft is the Down door going back.
    /// </summary>
    public static DoorDefinition CrabShaftToPseudoPlasmaSpark { get; } = new(
        "CrabShaftToPseudoPlasmaSpark",
        RoomDefinitions.PseudoPlasmaSpark,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 45),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door into Aqueduct row 0x1, since 22 = 16 + 6.
    /// </summary>
    public static DoorDefinition CrabShaftToAqueduct { get; } = new(
        "CrabShaftToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 22) equals (3 × 16 + 14, 16 + 6), the Left offset in screen (0x3, 0x1).
    /// </summary>
    public static DoorDefinition PseudoPlasmaSparkToNorthwestMaridiaBug { get; } = new(
        "PseudoPlasmaSparkToNorthwestMaridiaBug",
        RoomDefinitions.NorthwestMaridiaBug,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 22),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down counterpart of CrabShaftToPseudoPlasmaSpark, with offset (6, 2) in screen (0x0, 0x0).
    /// It uses AxisDefault, while the Up direction uses PixelsPerStep.
    /// </summary>
    public static DoorDefinition PseudoPlasmaSparkToCrabShaft { get; } = new(
        "PseudoPlasmaSparkToCrabShaft",
        RoomDefinitions.CrabShaft,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 2),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Blockless Right passage with None behavior into screen (0x0, 0x2), with Setup left at None.
    /// </summary>
    public static DoorDefinition PseudoPlasmaSparkToPlasmaSpark { get; } = new(
        "PseudoPlasmaSparkToPlasmaSpark",
        RoomDefinitions.PlasmaSpark,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Apart from the name and target room, CrabHoleToCrabTunnel and CrabHoleToEastTunnel carry
    /// identical values. Both use block (62, 6), where 62 = 3 × 16 + 14, and screen (0x3, 0x0).
    /// </summary>
    public static DoorDefinition CrabHoleToCrabTunnel { get; } = new(
        "CrabHoleToCrabTunnel",
        RoomDefinitions.CrabTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Standard Right values, block (1, 6) in screen (0x0, 0x0), into WestSandHallTunnel.
    /// </summary>
    public static DoorDefinition CrabHoleToWestSandHallTunnel { get; } = new(
        "CrabHoleToWestSandHallTunnel",
        RoomDefinitions.WestSandHallTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// 62 / 16 = 3 selects screen column 0x3 of EastTunnel. Only the RoomDefinitions argument
    /// separates this entry's destination from CrabHoleToCrabTunnel's.
    /// </summary>
    public static DoorDefinition CrabHoleToEastTunnel { get; } = new(
        "CrabHoleToEastTunnel",
        RoomDefinitions.EastTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right door with block (1, 6), screen (0x0, 0x0), BlueDoorCloses, AxisDefault and no Setup
    /// into MaridiaMap.
    /// </summary>
    public static DoorDefinition CrabHoleToMaridiaMap { get; } = new(
        "CrabHoleToMaridiaMap",
        RoomDefinitions.MaridiaMap,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Blockless, unlike its reverse CrabHoleToWestSandHallTunnel, which has block (1, 6) and
    /// BlueDoorCloses. It arrives in screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition WestSandHallTunnelToCrabHole { get; } = new(
        "WestSandHallTunnelToCrabHole",
        RoomDefinitions.CrabHole,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into WestSandHall screen (0x0, 0x0). WestSandHallToWestSandHallTunnel
    /// uses the mirrored Left offset (14, 6).
    /// </summary>
    public static DoorDefinition WestSandHallTunnelToWestSandHall { get; } = new(
        "WestSandHallTunnelToWestSandHall",
        RoomDefinitions.WestSandHall,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) in screen (0x0, 0x0) of Kassiuz. KassiuzToPlasmaTutorial returns with
    /// the Right offset (1, 6).
    /// </summary>
    public static DoorDefinition PlasmaTutorialToKassiuz { get; } = new(
        "PlasmaTutorialToKassiuz",
        RoomDefinitions.Kassiuz,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// With PlasmaToPlasmaTutorial, forms a pair whose blocks mirror across the door. The Right
    /// entry uses column 1 and the Left one column 14, both in row 6 of screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition PlasmaTutorialToPlasma { get; } = new(
        "PlasmaTutorialToPlasma",
        RoomDefinitions.Plasma,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset in screen (0x0, 0x0): 14 / 16 = 0 and 6 / 16 = 0.
    /// </summary>
    public static DoorDefinition PlasmaToPlasmaTutorial { get; } = new(
        "PlasmaToPlasmaTutorial",
        RoomDefinitions.PlasmaTutorial,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into BugSandHole screen (0x0, 0x0). PlasmaSparkToBugSandHole reaches the
    /// same screen with the Right offset (1, 6).
    /// </summary>
    public static DoorDefinition ThreadTheNeedleToBugSandHole { get; } = new(
        "ThreadTheNeedleToBugSandHole",
        RoomDefinitions.BugSandHole,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 86) equals (1, 5 × 16 + 6), giving screen (0x0, 0x5) of MaridiaElevator.
    /// </summary>
    public static DoorDefinition ThreadTheNeedleToMaridiaElevator { get; } = new(
        "ThreadTheNeedleToMaridiaElevator",
        RoomDefinitions.MaridiaElevator,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 86),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x5),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (110, 6) equals (6 × 16 + 14, 6), giving screen (0x6, 0x0). 110 is the largest column
    /// any Left entry in the table uses.
    /// </summary>
    public static DoorDefinition MaridiaElevatorToThreadTheNeedle { get; } = new(
        "MaridiaElevatorToThreadTheNeedle",
        RoomDefinitions.ThreadTheNeedle,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
        DestinationScreen: new Position16<RoomScreens>(0x6, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into ForgottenHighwaySave screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition MaridiaElevatorToForgottenHighwaySave { get; } = new(
        "MaridiaElevatorToForgottenHighwaySave",
        RoomDefinitions.ForgottenHighwaySave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// The only entry using DoorSamusSpeed.None, which is a different member from the
    /// DoorSetupDefinitions.None passed as Setup. The entry is an Up door with no block and None
    /// behavior that also sets ExchangesExploredMaps. Unlike the Up doors with blocks, it does not
    /// use PixelsPerStep.
    /// </summary>
    public static DoorDefinition MaridiaElevatorToForgottenHighwayElevator { get; } = new(
        "MaridiaElevatorToForgottenHighwayElevator",
        RoomDefinitions.ForgottenHighwayElevator,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.None,
        Setup: DoorSetupDefinitions.None)
    {
        ExchangesExploredMaps = true,
    };

    /// <summary>
    /// Right offset (1, 6) into Butterfly screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition PlasmaSparkToButterfly { get; } = new(
        "PlasmaSparkToButterfly",
        RoomDefinitions.Butterfly,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless entry into Toilet with Setup ToiletStartsElevatubeRideFromNorth and screen
    /// (0x0, 0x0). OasisToToilet uses the FromSouth variant with screen (0x0, 0x9), so the two use
    /// screen rows 0x0 and 0x9 of the same room.
    /// </summary>
    public static DoorDefinition PlasmaSparkToToilet { get; } = new(
        "PlasmaSparkToToilet",
        RoomDefinitions.Toilet,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ToiletStartsElevatubeRideFromNorth);

    /// <summary>
    /// Block (1, 54) has row 54 = 3 × 16 + 6, giving screen (0x0, 0x3) of Kassiuz.
    /// </summary>
    public static DoorDefinition PlasmaSparkToKassiuz { get; } = new(
        "PlasmaSparkToKassiuz",
        RoomDefinitions.Kassiuz,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 54),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into BugSandHole screen (0x0, 0x0), the screen
    /// ThreadTheNeedleToBugSandHole also reaches from the Left.
    /// </summary>
    public static DoorDefinition PlasmaSparkToBugSandHole { get; } = new(
        "PlasmaSparkToBugSandHole",
        RoomDefinitions.BugSandHole,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (46, 22) equals (2 × 16 + 14, 16 + 6), giving screen (0x2, 0x1) of PlasmaSpark.
    /// </summary>
    public static DoorDefinition KassiuzToPlasmaSpark { get; } = new(
        "KassiuzToPlasmaSpark",
        RoomDefinitions.PlasmaSpark,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 22),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into PlasmaTutorial screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition KassiuzToPlasmaTutorial { get; } = new(
        "KassiuzToPlasmaTutorial",
        RoomDefinitions.PlasmaTutorial,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left block (14, 22) gives screen (0x0, 0x1). It shares that screen and its Setup with
    /// EastTunnelToCrabHole, which enters from the other side.
    /// </summary>
    public static DoorDefinition MaridiaMapToCrabHole { get; } = new(
        "MaridiaMapToCrabHole",
        RoomDefinitions.CrabHole,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CrabHoleClosesScreen0x0OpensScreen0x1TopAligned);

    /// <summary>
    /// Block (14, 70) equals (14, 4 × 16 + 6), giving screen (0x0, 0x4). That row is one less than
    /// the 0x5 used by ThreadTheNeedleToMaridiaElevator in the same room.
    /// </summary>
    public static DoorDefinition ForgottenHighwaySaveToMaridiaElevator { get; } = new(
        "ForgottenHighwaySaveToMaridiaElevator",
        RoomDefinitions.MaridiaElevator,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 70),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x4),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down offset (6, 2) in screen (0x0, 0x0), combined with Setup
    /// OasisEndsElevatubeRideOpensScreens0x0And0x1. The other two entries into Oasis both arrive in
    /// screen (0x0, 0x1) and use no Setup.
    /// </summary>
    public static DoorDefinition ToiletToOasis { get; } = new(
        "ToiletToOasis",
        RoomDefinitions.Oasis,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 2),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.OasisEndsElevatubeRideOpensScreens0x0And0x1);

    /// <summary>
    /// Up door with block (6, 45), where 45 = 2 × 16 + 13, giving screen (0x0, 0x2). It uses speed
    /// (2, 0, 1), like GlassTunnelToMainStreet, and Setup PlasmaSparkEndsElevatubeRide.
    /// </summary>
    public static DoorDefinition ToiletToPlasmaSpark { get; } = new(
        "ToiletToPlasmaSpark",
        RoomDefinitions.PlasmaSpark,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 45),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(2, 0, 1),
        Setup: DoorSetupDefinitions.PlasmaSparkEndsElevatubeRide);

    /// <summary>
    /// Right offset (1, 6) into ThreadTheNeedle screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition BugSandHoleToThreadTheNeedle { get; } = new(
        "BugSandHoleToThreadTheNeedle",
        RoomDefinitions.ThreadTheNeedle,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Blockless Down passage into PlasmaBeachQuicksand screen (0x0, 0x0).
    /// PlasmaBeachQuicksandToButterfly continues Down in the same blockless form.
    /// </summary>
    public static DoorDefinition BugSandHoleToPlasmaBeachQuicksand { get; } = new(
        "BugSandHoleToPlasmaBeachQuicksand",
        RoomDefinitions.PlasmaBeachQuicksand,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 54) equals (3 × 16 + 14, 3 × 16 + 6), giving screen (0x3, 0x3) of PlasmaSpark.
    /// </summary>
    public static DoorDefinition BugSandHoleToPlasmaSpark { get; } = new(
        "BugSandHoleToPlasmaSpark",
        RoomDefinitions.PlasmaSpark,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 54),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into WestSandHallTunnel screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition WestSandHallToWestSandHallTunnel { get; } = new(
        "WestSandHallToWestSandHallTunnel",
        RoomDefinitions.WestSandHallTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right block (1, 22) gives Oasis row 0x1. EastSandHallToOasis reaches the same screen (0x0,
    /// 0x1) facing Left with block (14, 22).
    /// </summary>
    public static DoorDefinition WestSandHallToOasis { get; } = new(
        "WestSandHallToOasis",
        RoomDefinitions.Oasis,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up blockless passage into WestSandHole screen (0x0, 0x1). Its reverse,
    /// WestSandHoleToWestSandHall, lands in WestSandHall screen (0x2, 0x0).
    /// </summary>
    public static DoorDefinition WestSandHallToWestSandHole { get; } = new(
        "WestSandHallToWestSandHole",
        RoomDefinitions.WestSandHole,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 6) equals (3 × 16 + 14, 6), giving screen (0x3, 0x0) of WestSandHall.
    /// </summary>
    public static DoorDefinition OasisToWestSandHall { get; } = new(
        "OasisToWestSandHall",
        RoomDefinitions.WestSandHall,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into EastSandHall screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition OasisToEastSandHall { get; } = new(
        "OasisToEastSandHall",
        RoomDefinitions.EastSandHall,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up blockless entry into Toilet with Setup ToiletStartsElevatubeRideFromSouth. Its screen row
    /// 0x9 is the largest row any entry in the table targets.
    /// </summary>
    public static DoorDefinition OasisToToilet { get; } = new(
        "OasisToToilet",
        RoomDefinitions.Toilet,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x9),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ToiletStartsElevatubeRideFromSouth);

    /// <summary>
    /// Left block (14, 22): 14 / 16 = 0 and 22 = 16 + 6, so screen (0x0, 0x1).
    /// </summary>
    public static DoorDefinition EastSandHallToOasis { get; } = new(
        "EastSandHallToOasis",
        RoomDefinitions.Oasis,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 54) gives screen (0x0, 0x3), with Setup PantsClosesScreen0x2, the same Setup
    /// EastPantsToPants passes.
    /// </summary>
    public static DoorDefinition EastSandHallToPants { get; } = new(
        "EastSandHallToPants",
        RoomDefinitions.Pants,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 54),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.PantsClosesScreen0x2);

    /// <summary>
    /// Up blockless passage into EastSandHole screen (0x1, 0x1).
    /// </summary>
    public static DoorDefinition EastSandHallToEastSandHole { get; } = new(
        "EastSandHallToEastSandHole",
        RoomDefinitions.EastSandHole,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Part of a chain of Up hops with no block, None behavior and AxisDefault: WestSandHole to
    /// WestAqueductQuicksand to Aqueduct. Here it lands in screen (0x0, 0x1).
    /// </summary>
    public static DoorDefinition WestSandHoleToWestAqueductQuicksand { get; } = new(
        "WestSandHoleToWestAqueductQuicksand",
        RoomDefinitions.WestAqueductQuicksand,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless passage back to WestSandHall screen (0x2, 0x0), the reverse of
    /// WestSandHallToWestSandHole.
    /// </summary>
    public static DoorDefinition WestSandHoleToWestSandHall { get; } = new(
        "WestSandHoleToWestSandHall",
        RoomDefinitions.WestSandHall,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// East counterpart of WestSandHoleToWestAqueductQuicksand, with the same Up blockless values
    /// and screen (0x0, 0x1).
    /// </summary>
    public static DoorDefinition EastSandHoleToEastAqueductQuicksand { get; } = new(
        "EastSandHoleToEastAqueductQuicksand",
        RoomDefinitions.EastAqueductQuicksand,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless passage to EastSandHall screen (0x1, 0x0).
    /// </summary>
    public static DoorDefinition EastSandHoleToEastSandHall { get; } = new(
        "EastSandHoleToEastSandHall",
        RoomDefinitions.EastSandHall,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up blockless hop into Aqueduct screen (0x1, 0x2). The East quicksand lands two screen
    /// columns further along, at (0x3, 0x2).
    /// </summary>
    public static DoorDefinition WestAqueductQuicksandToAqueduct { get; } = new(
        "WestAqueductQuicksandToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless hop back to WestSandHole screen (0x1, 0x0).
    /// </summary>
    public static DoorDefinition WestAqueductQuicksandToWestSandHole { get; } = new(
        "WestAqueductQuicksandToWestSandHole",
        RoomDefinitions.WestSandHole,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up blockless hop into Aqueduct screen (0x3, 0x2).
    /// </summary>
    public static DoorDefinition EastAqueductQuicksandToAqueduct { get; } = new(
        "EastAqueductQuicksandToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless hop into EastSandHole screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition EastAqueductQuicksandToEastSandHole { get; } = new(
        "EastAqueductQuicksandToEastSandHole",
        RoomDefinitions.EastSandHole,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (30, 54) equals (16 + 14, 3 × 16 + 6), giving screen (0x1, 0x3), with Setup
    /// CrabShaftOpensScreen0x3TopAligned.
    /// </summary>
    public static DoorDefinition AqueductToCrabShaft { get; } = new(
        "AqueductToCrabShaft",
        RoomDefinitions.CrabShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 54),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.CrabShaftOpensScreen0x3TopAligned);

    /// <summary>
    /// Down blockless passage into WestAqueductQuicksand screen (0x0, 0x0).
    /// AqueductToEastAqueductQuicksand has the same values apart from the name and target room.
    /// </summary>
    public static DoorDefinition AqueductToWestAqueductQuicksand { get; } = new(
        "AqueductToWestAqueductQuicksand",
        RoomDefinitions.WestAqueductQuicksand,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless passage into EastAqueductQuicksand screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition AqueductToEastAqueductQuicksand { get; } = new(
        "AqueductToEastAqueductQuicksand",
        RoomDefinitions.EastAqueductQuicksand,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Up door with block (6, 13). Row 13 = 0 × 16 + 13 gives screen row 0x0, so the screen is
    /// (0x0, 0x0). Speed is (1, 3, 4).
    /// </summary>
    public static DoorDefinition AqueductToBotwoonHallway { get; } = new(
        "AqueductToBotwoonHallway",
        RoomDefinitions.BotwoonHallway,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 13),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into BelowBotwoonEnergyTank screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition AqueductToBelowBotwoonEnergyTank { get; } = new(
        "AqueductToBelowBotwoonEnergyTank",
        RoomDefinitions.BelowBotwoonEnergyTank,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into AqueductSave screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition AqueductToAqueductSave { get; } = new(
        "AqueductToAqueductSave",
        RoomDefinitions.AqueductSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 86) equals (3 × 16 + 14, 5 × 16 + 6), giving screen (0x3, 0x5) of PlasmaSpark.
    /// </summary>
    public static DoorDefinition ButterflyToPlasmaSpark { get; } = new(
        "ButterflyToPlasmaSpark",
        RoomDefinitions.PlasmaSpark,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 86),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x5),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right block (1, 22) gives screen (0x0, 0x1) of WestCactusAlley.
    /// </summary>
    public static DoorDefinition ButterflyToWestCactusAlley { get; } = new(
        "ButterflyToWestCactusAlley",
        RoomDefinitions.WestCactusAlley,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Reverse of AqueductToBotwoonHallway. The Up trip uses PixelsPerStep, while this Down one
    /// uses the (6, 2) offset with AxisDefault.
    /// </summary>
    public static DoorDefinition BotwoonHallwayToAqueduct { get; } = new(
        "BotwoonHallwayToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(6, 2),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into Botwoon screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition BotwoonHallwayToBotwoon { get; } = new(
        "BotwoonHallwayToBotwoon",
        RoomDefinitions.Botwoon,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (46, 6) equals (2 × 16 + 14, 6), giving screen (0x2, 0x0) of EastSandHall.
    /// </summary>
    public static DoorDefinition PantsToEastSandHall { get; } = new(
        "PantsToEastSandHall",
        RoomDefinitions.EastSandHall,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 38) has row 38 = 2 × 16 + 6, giving screen (0x0, 0x2) of EastPants.
    /// </summary>
    public static DoorDefinition PantsToEastPants { get; } = new(
        "PantsToEastPants",
        RoomDefinitions.EastPants,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into Shaktool screen (0x0, 0x0). EastPantsToShaktool passes the same
    /// values apart from its name.
    /// </summary>
    public static DoorDefinition PantsToShaktool { get; } = new(
        "PantsToShaktool",
        RoomDefinitions.Shaktool,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Targets Pants itself, with the same block (14, 54) and screen (0x0, 0x3) as
    /// EastPantsToPants. Only the Setup differs: PantsClosesScreens0x2And1x3 here,
    /// PantsClosesScreen0x2 there.
    /// </summary>
    public static DoorDefinition PantsToPants { get; } = new(
        "PantsToPants",
        RoomDefinitions.Pants,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 54),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.PantsClosesScreens0x2And1x3);

    /// <summary>
    /// Block (14, 54) equals (14, 3 × 16 + 6), giving screen (0x0, 0x3). Its Setup matches the one
    /// EastSandHallToPants passes.
    /// </summary>
    public static DoorDefinition EastPantsToPants { get; } = new(
        "EastPantsToPants",
        RoomDefinitions.Pants,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 54),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x3),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.PantsClosesScreen0x2);

    /// <summary>
    /// Right offset (1, 6) into Shaktool screen (0x0, 0x0), with values identical to
    /// PantsToShaktool.
    /// </summary>
    public static DoorDefinition EastPantsToShaktool { get; } = new(
        "EastPantsToShaktool",
        RoomDefinitions.Shaktool,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 6) equals (3 × 16 + 14, 6), giving screen (0x3, 0x0) of Shaktool.
    /// </summary>
    public static DoorDefinition SpringballToShaktool { get; } = new(
        "SpringballToShaktool",
        RoomDefinitions.Shaktool,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (94, 22) equals (5 × 16 + 14, 16 + 6), giving screen (0x5, 0x1) of Aqueduct.
    /// </summary>
    public static DoorDefinition BelowBotwoonEnergyTankToAqueduct { get; } = new(
        "BelowBotwoonEnergyTankToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(94, 22),
        DestinationScreen: new Position16<RoomScreens>(0x5, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left blockless passage with None behavior into HalfieClimb screen (0x0, 0x0). Its reverse,
    /// HalfieClimbToColosseum, has a block and BlueDoorCloses.
    /// </summary>
    public static DoorDefinition ColosseumToHalfieClimb { get; } = new(
        "ColosseumToHalfieClimb",
        RoomDefinitions.HalfieClimb,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into DraygonSave screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition ColosseumToDraygonSave { get; } = new(
        "ColosseumToDraygonSave",
        RoomDefinitions.DraygonSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Passes arguments identical to ThePreciousLoadStationEntry apart from the name string, so the
    /// two are separate constructor calls with equal values.
    /// </summary>
    public static DoorDefinition ColosseumToThePrecious { get; } = new(
        "ColosseumToThePrecious",
        RoomDefinitions.ThePrecious,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Unlike the other names, this one does not follow the Source-To-Target pattern. Its values
    /// match ColosseumToThePrecious: Right offset (1, 6) in screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition ThePreciousLoadStationEntry { get; } = new(
        "ThePreciousLoadStationEntry",
        RoomDefinitions.ThePrecious,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 38) has row 38 = 2 × 16 + 6, giving Aqueduct screen (0x0, 0x2).
    /// </summary>
    public static DoorDefinition AqueductSaveToAqueduct { get; } = new(
        "AqueductSaveToAqueduct",
        RoomDefinitions.Aqueduct,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (110, 22) equals (6 × 16 + 14, 16 + 6), giving screen (0x6, 0x1) of Colosseum.
    /// </summary>
    public static DoorDefinition ThePreciousToColosseum { get; } = new(
        "ThePreciousToColosseum",
        RoomDefinitions.Colosseum,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 22),
        DestinationScreen: new Position16<RoomScreens>(0x6, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (30, 6) equals (16 + 14, 6), giving screen (0x1, 0x0) of Draygon.
    /// </summary>
    public static DoorDefinition ThePreciousToDraygon { get; } = new(
        "ThePreciousToDraygon",
        RoomDefinitions.Draygon,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (30, 6) gives screen (0x1, 0x0) of Botwoon, with Setup
    /// BotwoonOpensScreen1x0TopAligned. BotwoonHallwayToBotwoon enters screen (0x0, 0x0) without a
    /// Setup.
    /// </summary>
    public static DoorDefinition BotwoonEnergyTankToBotwoon { get; } = new(
        "BotwoonEnergyTankToBotwoon",
        RoomDefinitions.Botwoon,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.BotwoonOpensScreen1x0TopAligned);

    /// <summary>
    /// The Right and Left variants into BotwoonQuicksand both face Down and differ only in screen
    /// column, 0x1 here. The name suffix marks the variant, not the DoorDirection.
    /// </summary>
    public static DoorDefinition BotwoonEnergyTankToBotwoonQuicksandRight { get; } = new(
        "BotwoonEnergyTankToBotwoonQuicksandRight",
        RoomDefinitions.BotwoonQuicksand,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x1, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left variant: the same Down blockless values with screen column 0x0.
    /// </summary>
    public static DoorDefinition BotwoonEnergyTankToBotwoonQuicksandLeft { get; } = new(
        "BotwoonEnergyTankToBotwoonQuicksandLeft",
        RoomDefinitions.BotwoonQuicksand,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 38) gives screen (0x0, 0x2) of HalfieClimb, since 38 / 16 = 2.
    /// </summary>
    public static DoorDefinition BotwoonEnergyTankToHalfieClimb { get; } = new(
        "BotwoonEnergyTankToHalfieClimb",
        RoomDefinitions.HalfieClimb,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into MaridiaEnergyRefill screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition DraygonSaveToMaridiaEnergyRefill { get; } = new(
        "DraygonSaveToMaridiaEnergyRefill",
        RoomDefinitions.MaridiaEnergyRefill,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (110, 6) equals (6 × 16 + 14, 6), giving screen (0x6, 0x0) of Colosseum.
    /// </summary>
    public static DoorDefinition DraygonSaveToColosseum { get; } = new(
        "DraygonSaveToColosseum",
        RoomDefinitions.Colosseum,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
        DestinationScreen: new Position16<RoomScreens>(0x6, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (78, 38) equals (4 × 16 + 14, 2 × 16 + 6), giving screen (0x4, 0x2), with Setup
    /// HalfieClimbClosesScreen0x2OpensScreen1x2TopAligned.
    /// </summary>
    public static DoorDefinition MaridiaMissileRefillToHalfieClimb { get; } = new(
        "MaridiaMissileRefillToHalfieClimb",
        RoomDefinitions.HalfieClimb,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(78, 38),
        DestinationScreen: new Position16<RoomScreens>(0x4, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.HalfieClimbClosesScreen0x2OpensScreen1x2TopAligned);

    /// <summary>
    /// Down blockless passage into Butterfly screen (0x0, 0x0), the end of the route from
    /// BugSandHole.
    /// </summary>
    public static DoorDefinition PlasmaBeachQuicksandToButterfly { get; } = new(
        "PlasmaBeachQuicksandToButterfly",
        RoomDefinitions.Butterfly,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Down blockless passage into BelowBotwoonEnergyTank screen (0x2, 0x0). The Right variant
    /// differs only in its column, 0x3.
    /// </summary>
    public static DoorDefinition BotwoonQuicksandToBelowBotwoonEnergyTankLeft { get; } = new(
        "BotwoonQuicksandToBelowBotwoonEnergyTankLeft",
        RoomDefinitions.BelowBotwoonEnergyTank,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x2, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right variant of the Down passage into BelowBotwoonEnergyTank, with screen (0x3, 0x0).
    /// </summary>
    public static DoorDefinition BotwoonQuicksandToBelowBotwoonEnergyTankRight { get; } = new(
        "BotwoonQuicksandToBelowBotwoonEnergyTankRight",
        RoomDefinitions.BelowBotwoonEnergyTank,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        RoomObjectBlock: null,
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left block (14, 22) gives screen (0x0, 0x1), with Setup
    /// EastPantsClosesScreen0x2OpensScreen0x1TopAligned.
    /// </summary>
    public static DoorDefinition ShaktoolToEastPants { get; } = new(
        "ShaktoolToEastPants",
        RoomDefinitions.EastPants,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.EastPantsClosesScreen0x2OpensScreen0x1TopAligned);

    /// <summary>
    /// Right offset (1, 6) into Springball screen (0x0, 0x0), reversed by SpringballToShaktool at
    /// (62, 6).
    /// </summary>
    public static DoorDefinition ShaktoolToSpringball { get; } = new(
        "ShaktoolToSpringball",
        RoomDefinitions.Springball,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (110, 6) equals (6 × 16 + 14, 6), giving screen (0x6, 0x0) of BotwoonEnergyTank.
    /// </summary>
    public static DoorDefinition HalfieClimbToBotwoonEnergyTank { get; } = new(
        "HalfieClimbToBotwoonEnergyTank",
        RoomDefinitions.BotwoonEnergyTank,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
        DestinationScreen: new Position16<RoomScreens>(0x6, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into Colosseum screen (0x0, 0x0), although the reverse
    /// ColosseumToHalfieClimb is blockless.
    /// </summary>
    public static DoorDefinition HalfieClimbToColosseum { get; } = new(
        "HalfieClimbToColosseum",
        RoomDefinitions.Colosseum,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into MaridiaMissileRefill screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition HalfieClimbToMaridiaMissileRefill { get; } = new(
        "HalfieClimbToMaridiaMissileRefill",
        RoomDefinitions.MaridiaMissileRefill,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (78, 22) equals (4 × 16 + 14, 16 + 6), giving screen (0x4, 0x1) of EastCactusAlley.
    /// </summary>
    public static DoorDefinition HalfieClimbToEastCactusAlley { get; } = new(
        "HalfieClimbToEastCactusAlley",
        RoomDefinitions.EastCactusAlley,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(78, 22),
        DestinationScreen: new Position16<RoomScreens>(0x4, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (62, 6) equals (3 × 16 + 14, 6), giving screen (0x3, 0x0) of BotwoonHallway.
    /// </summary>
    public static DoorDefinition BotwoonToBotwoonHallway { get; } = new(
        "BotwoonToBotwoonHallway",
        RoomDefinitions.BotwoonHallway,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
        DestinationScreen: new Position16<RoomScreens>(0x3, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into BotwoonEnergyTank screen (0x0, 0x0). BotwoonEnergyTankToBotwoon
    /// goes back with block (30, 6).
    /// </summary>
    public static DoorDefinition BotwoonToBotwoonEnergyTank { get; } = new(
        "BotwoonToBotwoonEnergyTank",
        RoomDefinitions.BotwoonEnergyTank,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right block (1, 22) gives Draygon screen (0x0, 0x1), since 22 = 16 + 6.
    /// </summary>
    public static DoorDefinition SpaceJumpToDraygon { get; } = new(
        "SpaceJumpToDraygon",
        RoomDefinitions.Draygon,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into DraygonSave screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition MaridiaEnergyRefillToDraygonSave { get; } = new(
        "MaridiaEnergyRefillToDraygonSave",
        RoomDefinitions.DraygonSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into Butterfly screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition WestCactusAlleyToButterfly { get; } = new(
        "WestCactusAlleyToButterfly",
        RoomDefinitions.Butterfly,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right offset (1, 6) into EastCactusAlley screen (0x0, 0x0).
    /// </summary>
    public static DoorDefinition WestCactusAlleyToEastCactusAlley { get; } = new(
        "WestCactusAlleyToEastCactusAlley",
        RoomDefinitions.EastCactusAlley,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Left offset (14, 6) into WestCactusAlley screen (0x0, 0x0), mirroring
    /// WestCactusAlleyToEastCactusAlley's column 1.
    /// </summary>
    public static DoorDefinition EastCactusAlleyToWestCactusAlley { get; } = new(
        "EastCactusAlleyToWestCactusAlley",
        RoomDefinitions.WestCactusAlley,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Right block (1, 22) gives HalfieClimb screen (0x0, 0x1).
    /// </summary>
    public static DoorDefinition EastCactusAlleyToHalfieClimb { get; } = new(
        "EastCactusAlleyToHalfieClimb",
        RoomDefinitions.HalfieClimb,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 22),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x1),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);

    /// <summary>
    /// Block (1, 38) gives screen (0x0, 0x2) of ThePrecious, with Setup
    /// ThePreciousOpensScreens0x0And0x1.
    /// </summary>
    public static DoorDefinition DraygonToThePrecious { get; } = new(
        "DraygonToThePrecious",
        RoomDefinitions.ThePrecious,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x2),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.ThePreciousOpensScreens0x0And0x1);

    /// <summary>
    /// Left offset (14, 6) into SpaceJump screen (0x0, 0x0). SpaceJumpToDraygon returns to Draygon
    /// screen row 0x1 rather than row 0x0.
    /// </summary>
    public static DoorDefinition DraygonToSpaceJump { get; } = new(
        "DraygonToSpaceJump",
        RoomDefinitions.SpaceJump,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
        DestinationScreen: new Position16<RoomScreens>(0x0, 0x0),
        SamusSpeed: DoorSamusSpeed.AxisDefault,
        Setup: DoorSetupDefinitions.None);
}
