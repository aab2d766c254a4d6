/*
 * Builds a fixed table of one-way door links between rooms, one read-only static property per
 * link, and each property holds a DoorDefinition created by its initializer. Each definition is
 * put together from a target taken from RoomDefinitions, a DoorOrientation that pairs a
 * DoorDirection with a DoorClosingBehavior, an arrival position in blocks, and the screen that
 * holds that position. Wherever a block position is given, each coordinate equals 16 times the
 * screen coordinate plus an offset inside that screen. Most entries stop after the screen. The
 * rest add a DoorSamusSpeed, or AxisDefault followed by a setup from DoorSetupDefinitions.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Every entry passes, in order, a name string, the target room, the direction with its closing
/// behavior, the arrival block position, the arrival screen, and optionally a speed and a screen
/// setup. The name string matches the property name in every entry, so renaming one without the
/// other breaks that match. Each property is built once when the class initializes, and every read
/// returns that same instance. No entry reads another entry, only RoomDefinitions and
/// DoorSetupDefinitions, so reordering the properties does not change what any of them holds. A
/// connection that can be walked both ways has two separate entries, and editing one side leaves
/// its partner unchanged. Every setup name here begins with the name of the target room, so a setup
/// no longer matches once its door is pointed at a different room.
/// </summary>
public static partial class NorfairDoorDefinitions
{
    /// <summary>
    /// The block position splits by 16 into a screen and an offset within it. Here 49 = 3 × 16 + 1
    /// and 38 = 2 × 16 + 6, which gives the screen pair (3, 2) passed next and an offset of column
    /// 1, row 6. In this class Right entries land at column 1 and Left entries at column 14 of
    /// their screen, both at row 6.
    /// </summary>
    public static DoorDefinition IceBeamAcidToIceBeamGate { get; } = new DoorDefinition(
        "IceBeamAcidToIceBeamGate",
        RoomDefinitions.IceBeamGate,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(49, 38),
        new Position16<RoomScreens>(3, 2));

    /// <summary>
    /// This is the Left counterpart of IceBeamAcidToIceBeamGate. Column 14 lies in screen 0 and 38
    /// = 2 × 16 + 6 lies in screen 2, which gives the pair (0, 2).
    /// </summary>
    public static DoorDefinition IceBeamAcidToIceBeamSnake { get; } = new DoorDefinition(
        "IceBeamAcidToIceBeamSnake",
        RoomDefinitions.IceBeamSnake,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Left arrival at 46 = 2 × 16 + 14 on row 6, which gives screen (2, 0). Its reverse,
    /// CathedralEntranceToCathedral, lands at column 1 of screen (0, 0) in CathedralEntrance, so
    /// the two ends of this connection sit on different screens of their rooms.
    /// </summary>
    public static DoorDefinition CathedralToCathedralEntrance { get; } = new DoorDefinition(
        "CathedralToCathedralEntrance",
        RoomDefinitions.CathedralEntrance,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// Right arrival at block (1, 6), column 1 and row 6 of screen (0, 0). The way back,
    /// RisingTideToCathedral, is a Left entry that lands on screen (2, 1) of Cathedral, so moving
    /// either end of this link means editing two entries.
    /// </summary>
    public static DoorDefinition CathedralToRisingTide { get; } = new DoorDefinition(
        "CathedralToRisingTide",
        RoomDefinitions.RisingTide,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Lands at column 14 of BusinessCenter's screen (0, 3), since 54 = 3 × 16 + 6.
    /// IceBeamGateToBusinessCenter lands on the same screen at column 1, so BusinessCenter takes
    /// one Left and one Right arrival on screen row 3.
    /// </summary>
    public static DoorDefinition CathedralEntranceToBusinessCenter { get; } = new DoorDefinition(
        "CathedralEntranceToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Right arrival at block (1, 6) on screen (0, 0). Cathedral has one other arrival here,
    /// RisingTideToCathedral, which lands two screens across and one screen row further at (2, 1).
    /// </summary>
    public static DoorDefinition CathedralEntranceToCathedral { get; } = new DoorDefinition(
        "CathedralEntranceToCathedral",
        RoomDefinitions.Cathedral,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 110 = 6 × 16 + 14 and 38 = 2 × 16 + 6, which gives screen (6, 2).
    /// </summary>
    public static DoorDefinition BusinessCenterToIceBeamGate { get; } = new DoorDefinition(
        "BusinessCenterToIceBeamGate",
        RoomDefinitions.IceBeamGate,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(110, 38),
        new Position16<RoomScreens>(6, 2));

    /// <summary>
    /// Right arrival at column 1 of screen (0, 0). Its reverse, CathedralEntranceToBusinessCenter,
    /// lands on row 54, the smallest of the BusinessCenter arrival rows.
    /// </summary>
    public static DoorDefinition BusinessCenterToCathedralEntrance { get; } = new DoorDefinition(
        "BusinessCenterToCathedralEntrance",
        RoomDefinitions.CathedralEntrance,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, so screen (1, 0). HiJumpBootsToHiJumpEnergyTank reaches
    /// the same room at column 1 of screen (0, 1) and passes a setup, while this entry passes
    /// neither a speed nor a setup.
    /// </summary>
    public static DoorDefinition BusinessCenterToHiJumpEnergyTank { get; } = new DoorDefinition(
        "BusinessCenterToHiJumpEnergyTank",
        RoomDefinitions.HiJumpEnergyTank,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Right arrival at block (1, 6) of CrocomireEscape, screen (0, 0). The entries that leave
    /// CrocomireEscape go back to BusinessCenter on screen (0, 6) and on to CrocomireSpeedway on
    /// screen (12, 0).
    /// </summary>
    public static DoorDefinition BusinessCenterToCrocomireEscape { get; } = new DoorDefinition(
        "BusinessCenterToCrocomireEscape",
        RoomDefinitions.CrocomireEscape,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This entry differs from the BlueDoorCloses entries in three ways: it has no closing
    /// behavior, a null block position and DoorSamusSpeed.None. Only the screen (0, 0) places the
    /// arrival. It is also the only entry in this class that sets ExchangesExploredMaps. The object
    /// initializer sets that flag after the constructor has run.
    /// </summary>
    public static DoorDefinition BusinessCenterToWarehouseEntrance { get; } = new DoorDefinition(
        "BusinessCenterToWarehouseEntrance",
        RoomDefinitions.WarehouseEntrance,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.None)
    {
        ExchangesExploredMaps = true
    };

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0) of FrogSave. FrogSpeedwayToFrogSave also enters
    /// FrogSave on screen (0, 0), but at column 14 as a Left entry, so the two doors come in at
    /// opposite columns of the same screen.
    /// </summary>
    public static DoorDefinition BusinessCenterToFrogSave { get; } = new DoorDefinition(
        "BusinessCenterToFrogSave",
        RoomDefinitions.FrogSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 0). Its return, NorfairMapToBusinessCenter, lands on
    /// row 70 of BusinessCenter, which is screen row 4.
    /// </summary>
    public static DoorDefinition BusinessCenterToNorfairMap { get; } = new DoorDefinition(
        "BusinessCenterToNorfairMap",
        RoomDefinitions.NorfairMap,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). IceBeamSnakeToIceBeamTutorial enters the
    /// same room at the opposite column, column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition IceBeamGateToIceBeamTutorial { get; } = new DoorDefinition(
        "IceBeamGateToIceBeamTutorial",
        RoomDefinitions.IceBeamTutorial,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Same block (30, 6) and screen (1, 0) as IceBeamGateToIceBeamTutorial, but a different target
    /// room. Each position is read within its own target room, so equal numbers in two entries do
    /// not tie those entries together.
    /// </summary>
    public static DoorDefinition IceBeamGateToIceBeamAcid { get; } = new DoorDefinition(
        "IceBeamGateToIceBeamAcid",
        RoomDefinitions.IceBeamAcid,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Right arrival at column 1 of screen (0, 3), since 54 = 3 × 16 + 6. Its reverse,
    /// BusinessCenterToIceBeamGate, has the largest column of the four arrivals into IceBeamGate,
    /// 110 on screen 6.
    /// </summary>
    public static DoorDefinition IceBeamGateToBusinessCenter { get; } = new DoorDefinition(
        "IceBeamGateToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Going back through CrumbleShaftToIceBeamGate lands
    /// at column 1 of screen (0, 3) and applies a setup, while this direction passes no setup.
    /// </summary>
    public static DoorDefinition IceBeamGateToCrumbleShaft { get; } = new DoorDefinition(
        "IceBeamGateToCrumbleShaft",
        RoomDefinitions.CrumbleShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 0). IceBeamSnake is also entered from IceBeamAcid on
    /// screen (0, 2) and from IceBeam on screen (1, 1), so each door into it lands on a different
    /// screen.
    /// </summary>
    public static DoorDefinition IceBeamTutorialToIceBeamSnake { get; } = new DoorDefinition(
        "IceBeamTutorialToIceBeamSnake",
        RoomDefinitions.IceBeamSnake,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// AxisDefault is written out because the setup argument follows the speed by position, and the
    /// setup cannot be passed without it. The setup is passed through as named, and its name begins
    /// with IceBeamGate, the target room.
    /// </summary>
    public static DoorDefinition IceBeamTutorialToIceBeamGate { get; } = new DoorDefinition(
        "IceBeamTutorialToIceBeamGate",
        RoomDefinitions.IceBeamGate,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(49, 6),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.IceBeamGateOpensScreen3x1);

    /// <summary>
    /// The arrival is column 14, row 6 of screen (1, 1), since 30 = 1 × 16 + 14 and 22 = 1 × 16 +
    /// 6. The setup opens that screen and closes 0x1.
    /// </summary>
    public static DoorDefinition IceBeamToIceBeamSnake { get; } = new DoorDefinition(
        "IceBeamToIceBeamSnake",
        RoomDefinitions.IceBeamSnake,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 22),
        new Position16<RoomScreens>(1, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.IceBeamSnakeClosesScreen0x1OpensScreen1x1TopAligned);

    /// <summary>
    /// Right arrival at block (1, 6), screen (0, 0). IceBeamAcid is entered at two columns: here at
    /// column 1, and from IceBeamGate at 30 = 1 × 16 + 14 on screen (1, 0).
    /// </summary>
    public static DoorDefinition IceBeamSnakeToIceBeamAcid { get; } = new DoorDefinition(
        "IceBeamSnakeToIceBeamAcid",
        RoomDefinitions.IceBeamAcid,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6) on screen (0, 0). IceBeamSnakeToIceBeamAcid and
    /// IceBeamSnakeToIceBeam use the same block in their own target rooms. The reverse lands at
    /// column 14 of IceBeamSnake.
    /// </summary>
    public static DoorDefinition IceBeamSnakeToIceBeamTutorial { get; } = new DoorDefinition(
        "IceBeamSnakeToIceBeamTutorial",
        RoomDefinitions.IceBeamTutorial,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). It passes neither a speed nor a setup, while its
    /// reverse, IceBeamToIceBeamSnake, passes AxisDefault together with a setup.
    /// </summary>
    public static DoorDefinition IceBeamSnakeToIceBeam { get; } = new DoorDefinition(
        "IceBeamSnakeToIceBeam",
        RoomDefinitions.IceBeam,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The arrival is column 1 of screen (0, 3), since 54 = 3 × 16 + 6.
    /// </summary>
    public static DoorDefinition CrumbleShaftToIceBeamGate { get; } = new DoorDefinition(
        "CrumbleShaftToIceBeamGate",
        RoomDefinitions.IceBeamGate,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.IceBeamGateOpensScreen3x3TopAligned);

    /// <summary>
    /// Right arrival at block (1, 6), screen (0, 0) of CrocomireSpeedway. The other doors into that
    /// room land on screen columns 10 and 12, so this is the only arrival on the room's screen
    /// column 0.
    /// </summary>
    public static DoorDefinition CrumbleShaftToCrocomireSpeedway { get; } = new DoorDefinition(
        "CrumbleShaftToCrocomireSpeedway",
        RoomDefinitions.CrocomireSpeedway,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 3), since 54 = 3 × 16 + 6. That is three screen rows
    /// away from screen (0, 0), where IceBeamGateToCrumbleShaft arrives in the same room.
    /// </summary>
    public static DoorDefinition CrocomireSpeedwayToCrumbleShaft { get; } = new DoorDefinition(
        "CrocomireSpeedwayToCrumbleShaft",
        RoomDefinitions.CrumbleShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Here 62 = 3 × 16 + 14 and 22 = 1 × 16 + 6, which gives screen (3, 1).
    /// </summary>
    public static DoorDefinition CrocomireSpeedwayToCrocomireEscape { get; } = new DoorDefinition(
        "CrocomireSpeedwayToCrocomireEscape",
        RoomDefinitions.CrocomireEscape,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 22),
        new Position16<RoomScreens>(3, 1));

    /// <summary>
    /// Right arrival at (1, 6) on screen (0, 0). The single entry leaving CrocomireSave leads back
    /// to CrocomireSpeedway on screen (10, 1).
    /// </summary>
    public static DoorDefinition CrocomireSpeedwayToCrocomireSave { get; } = new DoorDefinition(
        "CrocomireSpeedwayToCrocomireSave",
        RoomDefinitions.CrocomireSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). AcidSnakesTunnel is also entered by a Down entry
    /// from RedPirateShaft at (54, 2) and by a Left entry from UpperNorfairRefill at (62, 6), and
    /// both of those land on screen (3, 0).
    /// </summary>
    public static DoorDefinition CrocomireSpeedwayToAcidSnakesTunnel { get; } = new DoorDefinition(
        "CrocomireSpeedwayToAcidSnakesTunnel",
        RoomDefinitions.AcidSnakesTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Down entries land at column 6 and row 2 of a screen. Here 54 = 3 × 16 + 6, so the screen is
    /// (3, 0). No speed is passed, so the constructor's default applies.
    /// </summary>
    public static DoorDefinition CrocomireSpeedwayToCrocomire { get; } = new DoorDefinition(
        "CrocomireSpeedwayToCrocomire",
        RoomDefinitions.Crocomire,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(54, 2),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). The other doors into PostCrocomireFarming
    /// land as follows: PostCrocomireSave on screen (1, 1), PostCrocomirePowerBombs on (0, 0), and
    /// the Up entry from PostCrocomireShaft on (0, 1).
    /// </summary>
    public static DoorDefinition CrocomireToPostCrocomireFarming { get; } = new DoorDefinition(
        "CrocomireToPostCrocomireFarming",
        RoomDefinitions.PostCrocomireFarming,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Up entries land at column 6 and row 13 of a screen. Here 198 = 12 × 16 + 6 and 45 = 2 × 16 +
    /// 13, which gives the screen pair (12, 2). Every Up entry here that has a block position also
    /// passes a PixelsPerStep speed, either (1, 3, 4) or (2, 0, 1). Its reverse,
    /// CrocomireSpeedwayToCrocomire, passes no speed at all.
    /// </summary>
    public static DoorDefinition CrocomireToCrocomireSpeedway { get; } = new DoorDefinition(
        "CrocomireToCrocomireSpeedway",
        RoomDefinitions.CrocomireSpeedway,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(198, 45),
        new Position16<RoomScreens>(12, 2),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4));

    /// <summary>
    /// The arrival is screen (0, 1), since 22 = 1 × 16 + 6. The setup opens it together with 0x0.
    /// </summary>
    public static DoorDefinition HiJumpBootsToHiJumpEnergyTank { get; } = new DoorDefinition(
        "HiJumpBootsToHiJumpEnergyTank",
        RoomDefinitions.HiJumpEnergyTank,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.HiJumpEnergyTankOpensScreens0x0And0x1);

    /// <summary>
    /// Doors into BusinessCenter arrive on rows 54, 70, 86 and 102, which is row 6 of screens 3, 4,
    /// 5 and 6. Here 102 = 6 × 16 + 6 is the deepest arrival row in this class.
    /// </summary>
    public static DoorDefinition CrocomireEscapeToBusinessCenter { get; } = new DoorDefinition(
        "CrocomireEscapeToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 102),
        new Position16<RoomScreens>(0, 6));

    /// <summary>
    /// Here 193 = 12 × 16 + 1, which puts this Right arrival on screen (12, 0).
    /// </summary>
    public static DoorDefinition CrocomireEscapeToCrocomireSpeedway { get; } = new DoorDefinition(
        "CrocomireEscapeToCrocomireSpeedway",
        RoomDefinitions.CrocomireSpeedway,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(193, 6),
        new Position16<RoomScreens>(12, 0));

    /// <summary>
    /// This entry and FrogSaveToBusinessCenter both arrive on screen (0, 5), since 86 = 5 × 16 + 6.
    /// This one uses column 1 and that one column 14.
    /// </summary>
    public static DoorDefinition HiJumpEnergyTankToBusinessCenter { get; } = new DoorDefinition(
        "HiJumpEnergyTankToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 86),
        new Position16<RoomScreens>(0, 5));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 0). This is the only entry that targets HiJumpBoots,
    /// and its reverse, HiJumpBootsToHiJumpEnergyTank, is the side of the link that carries a
    /// setup.
    /// </summary>
    public static DoorDefinition HiJumpEnergyTankToHiJumpBoots { get; } = new DoorDefinition(
        "HiJumpEnergyTankToHiJumpBoots",
        RoomDefinitions.HiJumpBoots,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The arrival is screen (0, 0), and the setup opens it together with 1x0.
    /// </summary>
    public static DoorDefinition PostCrocomireFarmingToCrocomire { get; } = new DoorDefinition(
        "PostCrocomireFarmingToCrocomire",
        RoomDefinitions.Crocomire,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.CrocomireOpensScreens0x0And1x0TopAligned);

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). The return entry,
    /// PostCrocomirePowerBombsToPostCrocomireFarming, lands at column 1 of PostCrocomireFarming's
    /// screen (0, 0).
    /// </summary>
    public static DoorDefinition PostCrocomireFarmingToPostCrocomirePowerBombs { get; } = new DoorDefinition(
        "PostCrocomireFarmingToPostCrocomirePowerBombs",
        RoomDefinitions.PostCrocomirePowerBombs,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This Down entry has no speed and arrives at (6, 2) on screen (0, 0). Its reverse,
    /// PostCrocomireShaftToPostCrocomireFarming, passes PixelsPerStep(1, 3, 4).
    /// </summary>
    public static DoorDefinition PostCrocomireFarmingToPostCrocomireShaft { get; } = new DoorDefinition(
        "PostCrocomireFarmingToPostCrocomireShaft",
        RoomDefinitions.PostCrocomireShaft,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 2),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The return, PostCrocomireSaveToPostCrocomireFarming,
    /// lands at 30 = 1 × 16 + 14 and 22 = 1 × 16 + 6, which gives screen (1, 1).
    /// </summary>
    public static DoorDefinition PostCrocomireFarmingToPostCrocomireSave { get; } = new DoorDefinition(
        "PostCrocomireFarmingToPostCrocomireSave",
        RoomDefinitions.PostCrocomireSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This entry and CrocomireToPostCrocomireFarming both enter at column 14 of screen column 1,
    /// one screen row apart: row 22 here and row 6 there.
    /// </summary>
    public static DoorDefinition PostCrocomireSaveToPostCrocomireFarming { get; } = new DoorDefinition(
        "PostCrocomireSaveToPostCrocomireFarming",
        RoomDefinitions.PostCrocomireFarming,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 22),
        new Position16<RoomScreens>(1, 1));

    /// <summary>
    /// Right arrival at (1, 6) on screen (0, 0). The Up entry from PostCrocomireShaft lands in the
    /// same screen column on screen (0, 1), at block (6, 29).
    /// </summary>
    public static DoorDefinition PostCrocomirePowerBombsToPostCrocomireFarming { get; } = new DoorDefinition(
        "PostCrocomirePowerBombsToPostCrocomireFarming",
        RoomDefinitions.PostCrocomireFarming,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 29 = 1 × 16 + 13, so the arrival is row 13 of screen 1 at column 6 of screen 0.
    /// </summary>
    public static DoorDefinition PostCrocomireShaftToPostCrocomireFarming { get; } = new DoorDefinition(
        "PostCrocomireShaftToPostCrocomireFarming",
        RoomDefinitions.PostCrocomireFarming,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 29),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4));

    /// <summary>
    /// Left arrival at 46 = 2 × 16 + 14, screen (2, 0). GrappleTutorial2ToGrappleTutorial3 enters
    /// the same room at the other end, column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition PostCrocomireShaftToGrappleTutorial3 { get; } = new DoorDefinition(
        "PostCrocomireShaftToGrappleTutorial3",
        RoomDefinitions.GrappleTutorial3,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The reverse lands on PostCrocomireShaft's screen (0,
    /// 3), between the Down arrival on (0, 0) and the Up arrival on (0, 4).
    /// </summary>
    public static DoorDefinition PostCrocomireShaftToPostCrocomireMissile { get; } = new DoorDefinition(
        "PostCrocomireShaftToPostCrocomireMissile",
        RoomDefinitions.PostCrocomireMissile,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This is one of two Down entries that pass a speed, PixelsPerStep(1, 1, 4); the other is
    /// RedPirateShaftToAcidSnakesTunnel. Block (102, 34) is column 6 of screen 6 and row 2 of
    /// screen 2, since 102 = 6 × 16 + 6 and 34 = 2 × 16 + 2.
    /// </summary>
    public static DoorDefinition PostCrocomireShaftToPostCrocomireJump { get; } = new DoorDefinition(
        "PostCrocomireShaftToPostCrocomireJump",
        RoomDefinitions.PostCrocomireJump,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(102, 34),
        new Position16<RoomScreens>(6, 2),
        DoorSamusSpeed.PixelsPerStep(1, 1, 4));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 3), since 54 = 3 × 16 + 6.
    /// GrappleTutorial3ToPostCrocomireShaft is the Right arrival into the same room and lands at
    /// column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition PostCrocomireMissileToPostCrocomireShaft { get; } = new DoorDefinition(
        "PostCrocomireMissileToPostCrocomireShaft",
        RoomDefinitions.PostCrocomireShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Left entries chain GrappleTutorial3 to 2, 2 to 1,
    /// and 1 to GrappleBeam. Right entries run the same chain in the opposite order.
    /// </summary>
    public static DoorDefinition GrappleTutorial3ToGrappleTutorial2 { get; } = new DoorDefinition(
        "GrappleTutorial3ToGrappleTutorial2",
        RoomDefinitions.GrappleTutorial2,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6) on screen (0, 0). The Down entry from PostCrocomireFarming lands on
    /// that same screen, but at block (6, 2).
    /// </summary>
    public static DoorDefinition GrappleTutorial3ToPostCrocomireShaft { get; } = new DoorDefinition(
        "GrappleTutorial3ToPostCrocomireShaft",
        RoomDefinitions.PostCrocomireShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 77 = 4 × 16 + 13, which gives screen (0, 4), the lowest Up arrival in this class.
    /// </summary>
    public static DoorDefinition PostCrocomireJumpToPostCrocomireShaft { get; } = new DoorDefinition(
        "PostCrocomireJumpToPostCrocomireShaft",
        RoomDefinitions.PostCrocomireShaft,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 77),
        new Position16<RoomScreens>(0, 4),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 2), since 38 = 2 × 16 + 6. GrappleBeam's other
    /// arrival, from GrappleTutorial1, uses the same column on screen (0, 0).
    /// </summary>
    public static DoorDefinition PostCrocomireJumpToGrappleBeam { get; } = new DoorDefinition(
        "PostCrocomireJumpToGrappleBeam",
        RoomDefinitions.GrappleBeam,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). The reverse,
    /// GrappleTutorial1ToGrappleTutorial2, lands at column 1 of screen (0, 2), so the two ends sit
    /// on different screen rows.
    /// </summary>
    public static DoorDefinition GrappleTutorial2ToGrappleTutorial1 { get; } = new DoorDefinition(
        "GrappleTutorial2ToGrappleTutorial1",
        RoomDefinitions.GrappleTutorial1,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). PostCrocomireShaftToGrappleTutorial3 reaches the
    /// same room at the other end, on screen (2, 0).
    /// </summary>
    public static DoorDefinition GrappleTutorial2ToGrappleTutorial3 { get; } = new DoorDefinition(
        "GrappleTutorial2ToGrappleTutorial3",
        RoomDefinitions.GrappleTutorial3,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at (14, 6) on screen (0, 0). Its reverse, GrappleBeamToGrappleTutorial1, also
    /// lands on screen (0, 0), at column 1 of GrappleTutorial1.
    /// </summary>
    public static DoorDefinition GrappleTutorial1ToGrappleBeam { get; } = new DoorDefinition(
        "GrappleTutorial1ToGrappleBeam",
        RoomDefinitions.GrappleBeam,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at column 1 and row 38 = 2 × 16 + 6, which gives screen (0, 2) rather than the
    /// screen (0, 0) used by most Right entries.
    /// </summary>
    public static DoorDefinition GrappleTutorial1ToGrappleTutorial2 { get; } = new DoorDefinition(
        "GrappleTutorial1ToGrappleTutorial2",
        RoomDefinitions.GrappleTutorial2,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Right arrival at (1, 22), screen (0, 1), since 22 = 1 × 16 + 6. PostCrocomireJump is also
    /// entered by a Down entry from PostCrocomireShaft on screen (6, 2), which passes a speed where
    /// this entry passes none.
    /// </summary>
    public static DoorDefinition GrappleBeamToPostCrocomireJump { get; } = new DoorDefinition(
        "GrappleBeamToPostCrocomireJump",
        RoomDefinitions.PostCrocomireJump,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). GrappleTutorial1 is entered at the other column by
    /// GrappleTutorial2ToGrappleTutorial1, at 30 = 1 × 16 + 14 on screen (1, 0).
    /// </summary>
    public static DoorDefinition GrappleBeamToGrappleTutorial1 { get; } = new DoorDefinition(
        "GrappleBeamToGrappleTutorial1",
        RoomDefinitions.GrappleTutorial1,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The setup opens only screen 0x0, which is where this door arrives.
    /// </summary>
    public static DoorDefinition NorfairReserveTankToGreenBubblesMissiles { get; } = new DoorDefinition(
        "NorfairReserveTankToGreenBubblesMissiles",
        RoomDefinitions.GreenBubblesMissiles,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.GreenBubblesMissilesOpensScreen0x0TopAligned);

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0) of BubbleMountain. Seven entries target
    /// BubbleMountain, and all of them land on screen columns 0 and 1. This is the one that lands
    /// on screen (0, 0).
    /// </summary>
    public static DoorDefinition GreenBubblesMissilesToBubbleMountain { get; } = new DoorDefinition(
        "GreenBubblesMissilesToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). The reverse,
    /// NorfairReserveTankToGreenBubblesMissiles, is the side that applies a setup.
    /// </summary>
    public static DoorDefinition GreenBubblesMissilesToNorfairReserveTank { get; } = new DoorDefinition(
        "GreenBubblesMissilesToNorfairReserveTank",
        RoomDefinitions.NorfairReserveTank,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14 on row 6, screen (1, 0). GreenBubblesMissiles is entered at
    /// column 1 of screen (0, 0) from NorfairReserveTank, so its two arrivals sit on neighboring
    /// screens.
    /// </summary>
    public static DoorDefinition BubbleMountainToGreenBubblesMissiles { get; } = new DoorDefinition(
        "BubbleMountainToGreenBubblesMissiles",
        RoomDefinitions.GreenBubblesMissiles,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Here 78 = 4 × 16 + 14, which gives screen (4, 0).
    /// </summary>
    public static DoorDefinition BubbleMountainToRisingTide { get; } = new DoorDefinition(
        "BubbleMountainToRisingTide",
        RoomDefinitions.RisingTide,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(78, 6),
        new Position16<RoomScreens>(4, 0));

    /// <summary>
    /// Left arrival at (30, 6), screen (1, 0). FrogSpeedwayToUpperNorfairFarming and
    /// RedPirateShaftToUpperNorfairFarming are Right entries that land at column 1 of screens (0,
    /// 0) and (0, 1).
    /// </summary>
    public static DoorDefinition BubbleMountainToUpperNorfairFarming { get; } = new DoorDefinition(
        "BubbleMountainToUpperNorfairFarming",
        RoomDefinitions.UpperNorfairFarming,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// This Down entry carries a setup, so AxisDefault is passed explicitly instead of left to the
    /// default. It arrives on screen (0, 0), which the setup opens, and the setup closes 0x1.
    /// </summary>
    public static DoorDefinition BubbleMountainToPurpleShaft { get; } = new DoorDefinition(
        "BubbleMountainToPurpleShaft",
        RoomDefinitions.PurpleShaft,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 2),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.PurpleShaftClosesScreen0x1OpensScreen0x0TopAligned);

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). Every other arrival in SingleChamber is a Left entry
    /// at column 14 of its screen: on screen rows 1, 2 and 3, or, from ThreeMusketeers, on screen
    /// (5, 0).
    /// </summary>
    public static DoorDefinition BubbleMountainToSingleChamber { get; } = new DoorDefinition(
        "BubbleMountainToSingleChamber",
        RoomDefinitions.SingleChamber,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1). The Left entry from
    /// SpeedBoosterHall lands on screen (0, 0) of BatCave, and it is the only door into BatCave
    /// that passes a setup.
    /// </summary>
    public static DoorDefinition BubbleMountainToBatCave { get; } = new DoorDefinition(
        "BubbleMountainToBatCave",
        RoomDefinitions.BatCave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). The return lands at column 1 of BubbleMountain's
    /// screen (0, 1), since 22 = 1 × 16 + 6.
    /// </summary>
    public static DoorDefinition BubbleMountainToBubbleMountainSave { get; } = new DoorDefinition(
        "BubbleMountainToBubbleMountainSave",
        RoomDefinitions.BubbleMountainSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The arrival is screen (0, 0), which the setup opens; the setup also closes 0x1.
    /// </summary>
    public static DoorDefinition SpeedBoosterHallToBatCave { get; } = new DoorDefinition(
        "SpeedBoosterHallToBatCave",
        RoomDefinitions.BatCave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.BatCaveClosesScreen0x1OpensScreen0x0TopAligned);

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The return entry lands at SpeedBoosterHall's screen
    /// (11, 1), while BatCaveToSpeedBoosterHall enters that room at column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition SpeedBoosterHallToSpeedBooster { get; } = new DoorDefinition(
        "SpeedBoosterHallToSpeedBooster",
        RoomDefinitions.SpeedBooster,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 190 = 11 × 16 + 14 and 22 = 1 × 16 + 6, which gives screen (11, 1).
    /// </summary>
    public static DoorDefinition SpeedBoosterToSpeedBoosterHall { get; } = new DoorDefinition(
        "SpeedBoosterToSpeedBoosterHall",
        RoomDefinitions.SpeedBoosterHall,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(190, 22),
        new Position16<RoomScreens>(11, 1));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14 and 22 = 1 × 16 + 6, screen (1, 1). BatCaveToBubbleMountain
    /// uses the same column on screen (1, 0), one screen row away.
    /// </summary>
    public static DoorDefinition SingleChamberToBubbleMountain { get; } = new DoorDefinition(
        "SingleChamberToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 22),
        new Position16<RoomScreens>(1, 1));

    /// <summary>
    /// This entry and SingleChamberToDoubleChamberLower target the same room and differ only in
    /// row: 6 is in screen 0 and 22 = 1 × 16 + 6 is in screen 1. Only the Upper and Lower suffixes
    /// keep their names apart.
    /// </summary>
    public static DoorDefinition SingleChamberToDoubleChamberUpper { get; } = new DoorDefinition(
        "SingleChamberToDoubleChamberUpper",
        RoomDefinitions.DoubleChamber,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This is the lower of the two doors into DoubleChamber, on row 6 of screen (0, 1).
    /// </summary>
    public static DoorDefinition SingleChamberToDoubleChamberLower { get; } = new DoorDefinition(
        "SingleChamberToDoubleChamberLower",
        RoomDefinitions.DoubleChamber,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The reverse lands at column 14 of SingleChamber's
    /// screen (0, 3), since 54 = 3 × 16 + 6.
    /// </summary>
    public static DoorDefinition SingleChamberToSpikyPlatformsTunnel { get; } = new DoorDefinition(
        "SingleChamberToSpikyPlatformsTunnel",
        RoomDefinitions.SpikyPlatformsTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This Right entry has column 17 = 1 × 16 + 1, so it lands on screen (1, 0) rather than screen
    /// 0.
    /// </summary>
    public static DoorDefinition SingleChamberToThreeMusketeers { get; } = new DoorDefinition(
        "SingleChamberToThreeMusketeers",
        RoomDefinitions.ThreeMusketeers,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(17, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// In this reverse pair, Upper arrives on row 22 (screen 1) and Lower on row 38 (screen 2) of
    /// SingleChamber, both at column 14.
    /// </summary>
    public static DoorDefinition DoubleChamberToSingleChamberUpper { get; } = new DoorDefinition(
        "DoubleChamberToSingleChamberUpper",
        RoomDefinitions.SingleChamber,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// This is read against SingleChamberToDoubleChamberLower, matching Lower with Lower. On both
    /// sides the rows differ by one screen: 22 against 38 here, and 6 against 22 in the other
    /// direction.
    /// </summary>
    public static DoorDefinition DoubleChamberToSingleChamberLower { get; } = new DoorDefinition(
        "DoubleChamberToSingleChamberLower",
        RoomDefinitions.SingleChamber,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). This is the only entry that targets WaveBeam, and
    /// its reverse lands on DoubleChamber's screen (3, 0).
    /// </summary>
    public static DoorDefinition DoubleChamberToWaveBeam { get; } = new DoorDefinition(
        "DoubleChamberToWaveBeam",
        RoomDefinitions.WaveBeam,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). The two SingleChamber doors into
    /// DoubleChamber both land at column 1 of screen column 0, so this door arrives at the opposite
    /// end.
    /// </summary>
    public static DoorDefinition WaveBeamToDoubleChamber { get; } = new DoorDefinition(
        "WaveBeamToDoubleChamber",
        RoomDefinitions.DoubleChamber,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at column 14 and row 54 = 3 × 16 + 6, screen (0, 3). That is the largest screen
    /// row among the arrivals into SingleChamber.
    /// </summary>
    public static DoorDefinition SpikyPlatformsTunnelToSingleChamber { get; } = new DoorDefinition(
        "SpikyPlatformsTunnelToSingleChamber",
        RoomDefinitions.SingleChamber,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Here 33 = 2 × 16 + 1, which gives screen (2, 0) while keeping the column-1 offset of Right
    /// entries.
    /// </summary>
    public static DoorDefinition SpikyPlatformsTunnelToVolcano { get; } = new DoorDefinition(
        "SpikyPlatformsTunnelToVolcano",
        RoomDefinitions.Volcano,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(33, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). The reverse lands at column 33 of Volcano
    /// on screen (2, 0), so neither end of this link lies on its room's screen column 0.
    /// </summary>
    public static DoorDefinition VolcanoToSpikyPlatformsTunnel { get; } = new DoorDefinition(
        "VolcanoToSpikyPlatformsTunnel",
        RoomDefinitions.SpikyPlatformsTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). MagdolliteTunnelToKronicBoost lands on the
    /// same screen (1, 0) at column 17 = 1 × 16 + 1, as a Right entry.
    /// </summary>
    public static DoorDefinition VolcanoToKronicBoost { get; } = new DoorDefinition(
        "VolcanoToKronicBoost",
        RoomDefinitions.KronicBoost,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Left arrival at 46 = 2 × 16 + 14, screen (2, 0). PurpleShaftToMagdolliteTunnel enters the
    /// same room at column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition KronicBoostToMagdolliteTunnel { get; } = new DoorDefinition(
        "KronicBoostToMagdolliteTunnel",
        RoomDefinitions.MagdolliteTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// The arrival screen (0, 2) is among the screens the setup opens (0x2 and 1x2). The setup also
    /// closes 2x2.
    /// </summary>
    public static DoorDefinition KronicBoostToVolcano { get; } = new DoorDefinition(
        "KronicBoostToVolcano",
        RoomDefinitions.Volcano,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.VolcanoClosesScreen2x2OpensScreens0x2And1x2TopAligned);

    /// <summary>
    /// Left arrival at (62, 6), screen (3, 0). KronicBoostToSpikyAcidSnakesTunnel has the same
    /// block and screen, but each entry is read in its own target room, so changing one leaves the
    /// other as it is.
    /// </summary>
    public static DoorDefinition KronicBoostToLavaDive { get; } = new DoorDefinition(
        "KronicBoostToLavaDive",
        RoomDefinitions.LavaDive,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). UpperNorfairRefillToSpikyAcidSnakesTunnel
    /// enters the same room at column 1 of screen (0, 0), at the other end.
    /// </summary>
    public static DoorDefinition KronicBoostToSpikyAcidSnakesTunnel { get; } = new DoorDefinition(
        "KronicBoostToSpikyAcidSnakesTunnel",
        RoomDefinitions.SpikyAcidSnakesTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at column 14 of screen (0, 2), since 38 = 2 × 16 + 6. Among the doors into
    /// PurpleShaft, the Down entry from BubbleMountain lands on (0, 0) and PurpleFarming's door on
    /// (0, 1), so each arrival takes its own screen row.
    /// </summary>
    public static DoorDefinition MagdolliteTunnelToPurpleShaft { get; } = new DoorDefinition(
        "MagdolliteTunnelToPurpleShaft",
        RoomDefinitions.PurpleShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Here 17 = 1 × 16 + 1, so the arrival is screen (1, 0).
    /// </summary>
    public static DoorDefinition MagdolliteTunnelToKronicBoost { get; } = new DoorDefinition(
        "MagdolliteTunnelToKronicBoost",
        RoomDefinitions.KronicBoost,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(17, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Here 61 = 3 × 16 + 13, which gives screen (0, 3).
    /// </summary>
    public static DoorDefinition PurpleShaftToBubbleMountain { get; } = new DoorDefinition(
        "PurpleShaftToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 61),
        new Position16<RoomScreens>(0, 3),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The reverse lands on PurpleShaft's screen (0, 2)
    /// with no setup, while the Down entry into PurpleShaft passes one.
    /// </summary>
    public static DoorDefinition PurpleShaftToMagdolliteTunnel { get; } = new DoorDefinition(
        "PurpleShaftToMagdolliteTunnel",
        RoomDefinitions.MagdolliteTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The only entry that leaves PurpleFarming,
    /// PurpleFarmingToPurpleShaft, lands at column 14 of screen (0, 1).
    /// </summary>
    public static DoorDefinition PurpleShaftToPurpleFarming { get; } = new DoorDefinition(
        "PurpleShaftToPurpleFarming",
        RoomDefinitions.PurpleFarming,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 17 = 1 × 16 + 1 and 38 = 2 × 16 + 6, which gives screen (1, 2).
    /// </summary>
    public static DoorDefinition LavaDiveToKronicBoost { get; } = new DoorDefinition(
        "LavaDiveToKronicBoost",
        RoomDefinitions.KronicBoost,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(17, 38),
        new Position16<RoomScreens>(1, 2));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). LowerNorfairElevatorSaveToLowerNorfairElevator lands
    /// on the same screen at column 1. MainHallToLowerNorfairElevator also lands on that screen,
    /// with no block position at all.
    /// </summary>
    public static DoorDefinition LavaDiveToLowerNorfairElevator { get; } = new DoorDefinition(
        "LavaDiveToLowerNorfairElevator",
        RoomDefinitions.LowerNorfairElevator,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). LavaDiveToKronicBoost also targets a room from
    /// LavaDive, landing at column 17 = 1 × 16 + 1 of KronicBoost.
    /// </summary>
    public static DoorDefinition LowerNorfairElevatorToLavaDive { get; } = new DoorDefinition(
        "LowerNorfairElevatorToLavaDive",
        RoomDefinitions.LavaDive,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This has the same shape as BusinessCenterToWarehouseEntrance: a null block position,
    /// DoorClosingBehavior.None and DoorSamusSpeed.None. It arrives on screen (4, 0) rather than
    /// (0, 0) and leaves ExchangesExploredMaps unset.
    /// </summary>
    public static DoorDefinition LowerNorfairElevatorToMainHall { get; } = new DoorDefinition(
        "LowerNorfairElevatorToMainHall",
        RoomDefinitions.MainHall,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(4, 0),
        DoorSamusSpeed.None);

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Its reverse lands on the same screen of
    /// LowerNorfairElevator as the LavaDive door, but at column 1 instead of 14.
    /// </summary>
    public static DoorDefinition LowerNorfairElevatorToLowerNorfairElevatorSave { get; } = new DoorDefinition(
        "LowerNorfairElevatorToLowerNorfairElevatorSave",
        RoomDefinitions.LowerNorfairElevatorSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 126 = 7 × 16 + 14, which gives screen (7, 0).
    /// </summary>
    public static DoorDefinition UpperNorfairFarmingToFrogSpeedway { get; } = new DoorDefinition(
        "UpperNorfairFarmingToFrogSpeedway",
        RoomDefinitions.FrogSpeedway,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(126, 6),
        new Position16<RoomScreens>(7, 0));

    /// <summary>
    /// Right arrival at column 1 and row 54 = 3 × 16 + 6, screen (0, 3).
    /// PurpleShaftToBubbleMountain lands on the same screen at (6, 61), as an Up entry on row 13 of
    /// that screen.
    /// </summary>
    public static DoorDefinition UpperNorfairFarmingToBubbleMountain { get; } = new DoorDefinition(
        "UpperNorfairFarmingToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). The other door into RedPirateShaft is the Up entry
    /// from AcidSnakesTunnel, which lands on screen (0, 2) with PixelsPerStep(2, 0, 1).
    /// </summary>
    public static DoorDefinition UpperNorfairFarmingToRedPirateShaft { get; } = new DoorDefinition(
        "UpperNorfairFarmingToRedPirateShaft",
        RoomDefinitions.RedPirateShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 46 = 2 × 16 + 14 and 22 = 1 × 16 + 6, which gives screen (2, 1).
    /// </summary>
    public static DoorDefinition RisingTideToCathedral { get; } = new DoorDefinition(
        "RisingTideToCathedral",
        RoomDefinitions.Cathedral,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 22),
        new Position16<RoomScreens>(2, 1));

    /// <summary>
    /// Right arrival at column 1 and row 38 = 2 × 16 + 6, screen (0, 2). Its reverse,
    /// BubbleMountainToRisingTide, lands on RisingTide's screen (4, 0), while CathedralToRisingTide
    /// lands on that room's screen (0, 0).
    /// </summary>
    public static DoorDefinition RisingTideToBubbleMountain { get; } = new DoorDefinition(
        "RisingTideToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Here 206 = 12 × 16 + 14 and 38 = 2 × 16 + 6, which gives screen (12, 2).
    /// </summary>
    public static DoorDefinition AcidSnakesTunnelToCrocomireSpeedway { get; } = new DoorDefinition(
        "AcidSnakesTunnelToCrocomireSpeedway",
        RoomDefinitions.CrocomireSpeedway,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(206, 38),
        new Position16<RoomScreens>(12, 2));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). SpikyAcidSnakesTunnelToUpperNorfairRefill enters the
    /// same screen at column 14, as a Left entry.
    /// </summary>
    public static DoorDefinition AcidSnakesTunnelToUpperNorfairRefill { get; } = new DoorDefinition(
        "AcidSnakesTunnelToUpperNorfairRefill",
        RoomDefinitions.UpperNorfairRefill,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This entry passes PixelsPerStep(2, 0, 1), as does WastelandToRedKihunterShaft, while the
    /// other Up entries pass (1, 3, 4). Here 45 = 2 × 16 + 13, the row-13 offset used by Up
    /// entries, in screen (0, 2).
    /// </summary>
    public static DoorDefinition AcidSnakesTunnelToRedPirateShaft { get; } = new DoorDefinition(
        "AcidSnakesTunnelToRedPirateShaft",
        RoomDefinitions.RedPirateShaft,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 45),
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.PixelsPerStep(2, 0, 1));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Both entries that target UpperNorfairRefill land on
    /// screen (0, 0), at columns 1 and 14.
    /// </summary>
    public static DoorDefinition SpikyAcidSnakesTunnelToUpperNorfairRefill { get; } = new DoorDefinition(
        "SpikyAcidSnakesTunnelToUpperNorfairRefill",
        RoomDefinitions.UpperNorfairRefill,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The arrival is screen (0, 1), the screen the setup opens; the setup closes 1x1.
    /// </summary>
    public static DoorDefinition SpikyAcidSnakesTunnelToKronicBoost { get; } = new DoorDefinition(
        "SpikyAcidSnakesTunnelToKronicBoost",
        RoomDefinitions.KronicBoost,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.KronicBoostClosesScreen1x1OpensScreen0x1TopAligned);

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). The Down entry from RedPirateShaft lands on
    /// the same screen of AcidSnakesTunnel at (54, 2), which is column 6 and row 2 of that screen.
    /// </summary>
    public static DoorDefinition UpperNorfairRefillToAcidSnakesTunnel { get; } = new DoorDefinition(
        "UpperNorfairRefillToAcidSnakesTunnel",
        RoomDefinitions.AcidSnakesTunnel,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The other door into SpikyAcidSnakesTunnel, from
    /// KronicBoost, lands on screen (3, 0), so the two arrivals sit at opposite ends of the room.
    /// </summary>
    public static DoorDefinition UpperNorfairRefillToSpikyAcidSnakesTunnel { get; } = new DoorDefinition(
        "UpperNorfairRefillToSpikyAcidSnakesTunnel",
        RoomDefinitions.SpikyAcidSnakesTunnel,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at column 14 and row 22 = 1 × 16 + 6, screen (0, 1). The three arrivals into
    /// PurpleShaft sit on screens (0, 0), (0, 1) and (0, 2), one screen per door.
    /// </summary>
    public static DoorDefinition PurpleFarmingToPurpleShaft { get; } = new DoorDefinition(
        "PurpleFarmingToPurpleShaft",
        RoomDefinitions.PurpleShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). Its partner, BubbleMountainToBatCave, lands
    /// on BatCave's screen (0, 1) and passes no setup.
    /// </summary>
    public static DoorDefinition BatCaveToBubbleMountain { get; } = new DoorDefinition(
        "BatCaveToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The reverse, SpeedBoosterHallToBatCave, also lands
    /// on screen (0, 0) and is the entry into BatCave that applies a setup.
    /// </summary>
    public static DoorDefinition BatCaveToSpeedBoosterHall { get; } = new DoorDefinition(
        "BatCaveToSpeedBoosterHall",
        RoomDefinitions.SpeedBoosterHall,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 70 = 4 × 16 + 6, which gives screen (0, 4) of BusinessCenter.
    /// </summary>
    public static DoorDefinition NorfairMapToBusinessCenter { get; } = new DoorDefinition(
        "NorfairMapToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 70),
        new Position16<RoomScreens>(0, 4));

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1). It is the only
    /// BubbleMountain arrival on that screen.
    /// </summary>
    public static DoorDefinition BubbleMountainSaveToBubbleMountain { get; } = new DoorDefinition(
        "BubbleMountainSaveToBubbleMountain",
        RoomDefinitions.BubbleMountain,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). FrogSave is also entered from BusinessCenter at
    /// column 1 of the same screen, and each of FrogSave's two exits leads back to one of those
    /// rooms.
    /// </summary>
    public static DoorDefinition FrogSpeedwayToFrogSave { get; } = new DoorDefinition(
        "FrogSpeedwayToFrogSave",
        RoomDefinitions.FrogSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The reverse lands seven screens along FrogSpeedway,
    /// on screen (7, 0), while FrogSaveToFrogSpeedway lands at column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition FrogSpeedwayToUpperNorfairFarming { get; } = new DoorDefinition(
        "FrogSpeedwayToUpperNorfairFarming",
        RoomDefinitions.UpperNorfairFarming,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1).
    /// FrogSpeedwayToUpperNorfairFarming also enters at column 1, but on row 6 of screen (0, 0).
    /// </summary>
    public static DoorDefinition RedPirateShaftToUpperNorfairFarming { get; } = new DoorDefinition(
        "RedPirateShaftToUpperNorfairFarming",
        RoomDefinitions.UpperNorfairFarming,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// This is the Down counterpart of AcidSnakesTunnelToRedPirateShaft. It passes PixelsPerStep(1,
    /// 1, 4) rather than the (2, 0, 1) used in the Up direction.
    /// </summary>
    public static DoorDefinition RedPirateShaftToAcidSnakesTunnel { get; } = new DoorDefinition(
        "RedPirateShaftToAcidSnakesTunnel",
        RoomDefinitions.AcidSnakesTunnel,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(54, 2),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.PixelsPerStep(1, 1, 4));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). Its reverse lands on screen (0, 0) of FrogSave, at
    /// column 14.
    /// </summary>
    public static DoorDefinition FrogSaveToFrogSpeedway { get; } = new DoorDefinition(
        "FrogSaveToFrogSpeedway",
        RoomDefinitions.FrogSpeedway,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at column 14 and row 86 = 5 × 16 + 6, screen (0, 5). Neither this entry nor its
    /// reverse, BusinessCenterToFrogSave, passes a speed or a setup.
    /// </summary>
    public static DoorDefinition FrogSaveToBusinessCenter { get; } = new DoorDefinition(
        "FrogSaveToBusinessCenter",
        RoomDefinitions.BusinessCenter,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 86),
        new Position16<RoomScreens>(0, 5));

    /// <summary>
    /// Left arrival at 174 = 10 × 16 + 14 and 22 = 1 × 16 + 6, screen (10, 1). Three other doors
    /// into CrocomireSpeedway land on screen column 12, and CrumbleShaft's lands on screen column
    /// 0.
    /// </summary>
    public static DoorDefinition CrocomireSaveToCrocomireSpeedway { get; } = new DoorDefinition(
        "CrocomireSaveToCrocomireSpeedway",
        RoomDefinitions.CrocomireSpeedway,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(174, 22),
        new Position16<RoomScreens>(10, 1));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). LavaDiveToLowerNorfairElevator lands on the same
    /// screen at column 14, so the two doors arrive at opposite columns.
    /// </summary>
    public static DoorDefinition LowerNorfairElevatorSaveToLowerNorfairElevator { get; } = new DoorDefinition(
        "LowerNorfairElevatorSaveToLowerNorfairElevator",
        RoomDefinitions.LowerNorfairElevator,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The setup opens only screen 0x0, where this door arrives, and closes the other three screens
    /// named in it.
    /// </summary>
    public static DoorDefinition AcidStatueToGoldenTorizo { get; } = new DoorDefinition(
        "AcidStatueToGoldenTorizo",
        RoomDefinitions.GoldenTorizo,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.GoldenTorizoClosesScreens1x0And0x1And1x1OpensScreen0x0TopAligned);

    /// <summary>
    /// Right arrival at column 1 and row 38 = 2 × 16 + 6, screen (0, 2). FastPillarsSetupToMainHall
    /// lands on the same screen row at (7, 2), and the Down entry from LowerNorfairElevator lands
    /// on (4, 0) with no block position.
    /// </summary>
    public static DoorDefinition AcidStatueToMainHall { get; } = new DoorDefinition(
        "AcidStatueToMainHall",
        RoomDefinitions.MainHall,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14, screen (1, 0). It passes no setup, unlike
    /// GoldenTorizoToAcidStatue, which lands on screen (2, 2).
    /// </summary>
    public static DoorDefinition MainHallToAcidStatue { get; } = new DoorDefinition(
        "MainHallToAcidStatue",
        RoomDefinitions.AcidStatue,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0));

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1). It passes no setup, while
    /// the Right arrival from FastRipper on screen (0, 2) passes one.
    /// </summary>
    public static DoorDefinition MainHallToFastPillarsSetup { get; } = new DoorDefinition(
        "MainHallToFastPillarsSetup",
        RoomDefinitions.FastPillarsSetup,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// This is the reverse of LowerNorfairElevatorToMainHall and has the same shape: null position,
    /// no closing behavior, no speed. The two entries differ only in direction (Up against Down)
    /// and in arrival screen.
    /// </summary>
    public static DoorDefinition MainHallToLowerNorfairElevator { get; } = new DoorDefinition(
        "MainHallToLowerNorfairElevator",
        RoomDefinitions.LowerNorfairElevator,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.None);

    /// <summary>
    /// Here 46 = 2 × 16 + 14 and 38 = 2 × 16 + 6, so the arrival is screen (2, 2). The setup opens
    /// all three screens of row 2, this one included, and closes 0x1 and 1x1.
    /// </summary>
    public static DoorDefinition GoldenTorizoToAcidStatue { get; } = new DoorDefinition(
        "GoldenTorizoToAcidStatue",
        RoomDefinitions.AcidStatue,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 38),
        new Position16<RoomScreens>(2, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.AcidStatueClosesScreens0x1And1x1OpensScreens0x2And1x2And2x2TopAligned);

    /// <summary>
    /// Right arrival at column 1 and row 38 = 2 × 16 + 6, screen (0, 2). ScrewAttack is also
    /// entered from FastRipper on (0, 0) and from GoldenTorizoEnergyRefill on (0, 1), both at
    /// column 14.
    /// </summary>
    public static DoorDefinition GoldenTorizoToScrewAttack { get; } = new DoorDefinition(
        "GoldenTorizoToScrewAttack",
        RoomDefinitions.ScrewAttack,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Its reverse, ScrewAttackToFastRipper, lands at
    /// column 1 of screen (0, 0) in FastRipper.
    /// </summary>
    public static DoorDefinition FastRipperToScrewAttack { get; } = new DoorDefinition(
        "FastRipperToScrewAttack",
        RoomDefinitions.ScrewAttack,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This entry and PillarToFastPillarsSetup share the same setup, and both arrive on screen (0,
    /// 2), which that setup opens. This door enters at column 1 and the other at column 14. Editing
    /// the shared setup changes both doors at once.
    /// </summary>
    public static DoorDefinition FastRipperToFastPillarsSetup { get; } = new DoorDefinition(
        "FastRipperToFastPillarsSetup",
        RoomDefinitions.FastPillarsSetup,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.FastPillarsSetupClosesScreen0x1OpensScreen0x2TopAligned);

    /// <summary>
    /// Left arrival at column 14 and row 22 = 1 × 16 + 6, screen (0, 1). The reverse lands at (1,
    /// 6) on screen (0, 0), and it is the only entry that targets GoldenTorizoEnergyRefill.
    /// </summary>
    public static DoorDefinition GoldenTorizoEnergyRefillToScrewAttack { get; } = new DoorDefinition(
        "GoldenTorizoEnergyRefillToScrewAttack",
        RoomDefinitions.ScrewAttack,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). The return, RidleyEnergyTankToRidley, lands at
    /// column 1 of Ridley's screen (0, 1).
    /// </summary>
    public static DoorDefinition RidleyToRidleyEnergyTank { get; } = new DoorDefinition(
        "RidleyToRidleyEnergyTank",
        RoomDefinitions.RidleyEnergyTank,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). PlowerhouseToLowerNorfairFarming enters the same
    /// room at the other end, at column 46 = 2 × 16 + 14 on screen (2, 0).
    /// </summary>
    public static DoorDefinition RidleyToLowerNorfairFarming { get; } = new DoorDefinition(
        "RidleyToLowerNorfairFarming",
        RoomDefinitions.LowerNorfairFarming,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Ridley is reached from LowerNorfairFarming on screen
    /// (0, 0) and from RidleyEnergyTank on screen (0, 1).
    /// </summary>
    public static DoorDefinition LowerNorfairFarmingToRidley { get; } = new DoorDefinition(
        "LowerNorfairFarmingToRidley",
        RoomDefinitions.Ridley,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). MetalPiratesToPlowerhouse lands at the other end of
    /// Plowerhouse, at column 46 = 2 × 16 + 14 of screen (2, 0).
    /// </summary>
    public static DoorDefinition LowerNorfairFarmingToPlowerhouse { get; } = new DoorDefinition(
        "LowerNorfairFarmingToPlowerhouse",
        RoomDefinitions.Plowerhouse,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Here 126 = 7 × 16 + 14 and 38 = 2 × 16 + 6, which gives screen (7, 2).
    /// </summary>
    public static DoorDefinition FastPillarsSetupToMainHall { get; } = new DoorDefinition(
        "FastPillarsSetupToMainHall",
        RoomDefinitions.MainHall,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(126, 38),
        new Position16<RoomScreens>(7, 2));

    /// <summary>
    /// Right arrival at column 1 and row 54 = 3 × 16 + 6, screen (0, 3). The other door into
    /// MickeyMouse, from WorstRoomInTheGame, lands on screen (3, 0) and carries a setup.
    /// </summary>
    public static DoorDefinition FastPillarsSetupToMickeyMouse { get; } = new DoorDefinition(
        "FastPillarsSetupToMickeyMouse",
        RoomDefinitions.MickeyMouse,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). ScrewAttackToFastRipper enters at the
    /// opposite end, column 1 of screen (0, 0).
    /// </summary>
    public static DoorDefinition FastPillarsSetupToFastRipper { get; } = new DoorDefinition(
        "FastPillarsSetupToFastRipper",
        RoomDefinitions.FastRipper,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). WorstRoomInTheGameToPillar enters Pillar at the
    /// other end, at 62 = 3 × 16 + 14 on screen (3, 0).
    /// </summary>
    public static DoorDefinition FastPillarsSetupToPillar { get; } = new DoorDefinition(
        "FastPillarsSetupToPillar",
        RoomDefinitions.Pillar,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at (14, 6), screen (0, 0). Of the four doors into FastPillarsSetup, this one
    /// and MainHall's pass no setup, and the FastRipper and Pillar doors share one.
    /// </summary>
    public static DoorDefinition MickeyMouseToFastPillarsSetup { get; } = new DoorDefinition(
        "MickeyMouseToFastPillarsSetup",
        RoomDefinitions.FastPillarsSetup,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// The arrival is screen (0, 0), which the setup opens.
    /// </summary>
    public static DoorDefinition MickeyMouseToWorstRoomInTheGame { get; } = new DoorDefinition(
        "MickeyMouseToWorstRoomInTheGame",
        RoomDefinitions.WorstRoomInTheGame,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.WorstRoomInTheGameOpensScreen0x0);

    /// <summary>
    /// This shares its setup with FastRipperToFastPillarsSetup. Here 14 = 0 × 16 + 14 and 38 = 2 ×
    /// 16 + 6, so the arrival is column 14 of screen (0, 2), the screen the setup opens.
    /// </summary>
    public static DoorDefinition PillarToFastPillarsSetup { get; } = new DoorDefinition(
        "PillarToFastPillarsSetup",
        RoomDefinitions.FastPillarsSetup,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 38),
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.FastPillarsSetupClosesScreen0x1OpensScreen0x2TopAligned);

    /// <summary>
    /// Here 86 = 5 × 16 + 6, which gives screen (0, 5) of WorstRoomInTheGame.
    /// </summary>
    public static DoorDefinition PillarToWorstRoomInTheGame { get; } = new DoorDefinition(
        "PillarToWorstRoomInTheGame",
        RoomDefinitions.WorstRoomInTheGame,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 86),
        new Position16<RoomScreens>(0, 5));

    /// <summary>
    /// Left arrival at 46 = 2 × 16 + 14, screen (2, 0). The reverse lands at column 1 of
    /// Plowerhouse's screen (0, 0).
    /// </summary>
    public static DoorDefinition PlowerhouseToLowerNorfairFarming { get; } = new DoorDefinition(
        "PlowerhouseToLowerNorfairFarming",
        RoomDefinitions.LowerNorfairFarming,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). MetalPirates is also entered from Wasteland at 46 =
    /// 2 × 16 + 14 on screen (2, 0).
    /// </summary>
    public static DoorDefinition PlowerhouseToMetalPirates { get; } = new DoorDefinition(
        "PlowerhouseToMetalPirates",
        RoomDefinitions.MetalPirates,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This setup's name lists only a screen to close and none to open.
    /// </summary>
    public static DoorDefinition WorstRoomInTheGameToMickeyMouse { get; } = new DoorDefinition(
        "WorstRoomInTheGameToMickeyMouse",
        RoomDefinitions.MickeyMouse,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.MickeyMouseClosesScreen2x3);

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1). Its reverse lands at
    /// column 14 of WorstRoomInTheGame's screen (0, 1), so both ends use the same screen pair.
    /// </summary>
    public static DoorDefinition WorstRoomInTheGameToAmphitheatre { get; } = new DoorDefinition(
        "WorstRoomInTheGameToAmphitheatre",
        RoomDefinitions.Amphitheatre,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). The reverse, PillarToWorstRoomInTheGame,
    /// lands on screen (0, 5) and passes no setup.
    /// </summary>
    public static DoorDefinition WorstRoomInTheGameToPillar { get; } = new DoorDefinition(
        "WorstRoomInTheGameToPillar",
        RoomDefinitions.Pillar,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Left arrival at column 14 and row 22 = 1 × 16 + 6, screen (0, 1). The three doors into
    /// WorstRoomInTheGame land on screens (0, 0), (0, 1) and (0, 5), and only MickeyMouse's passes
    /// a setup.
    /// </summary>
    public static DoorDefinition AmphitheatreToWorstRoomInTheGame { get; } = new DoorDefinition(
        "AmphitheatreToWorstRoomInTheGame",
        RoomDefinitions.WorstRoomInTheGame,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// This entry and LowerNorfairFirefleaToRedKihunterShaft share one setup. Both arrive on screen
    /// (0, 0), which it opens, from opposite sides: column 1 here and column 14 there.
    /// </summary>
    public static DoorDefinition AmphitheatreToRedKihunterShaft { get; } = new DoorDefinition(
        "AmphitheatreToRedKihunterShaft",
        RoomDefinitions.RedKihunterShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.RedKihunterShaftClosesScreen0x1OpensScreen0x0TopAligned);

    /// <summary>
    /// Here 62 = 3 × 16 + 14 and 38 = 2 × 16 + 6, which gives screen (3, 2).
    /// </summary>
    public static DoorDefinition LowerNorfairSpringBallMazeToThreeMusketeers { get; } = new DoorDefinition(
        "LowerNorfairSpringBallMazeToThreeMusketeers",
        RoomDefinitions.ThreeMusketeers,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 38),
        new Position16<RoomScreens>(3, 2));

    /// <summary>
    /// LowerNorfairFireflea has two different setups depending on the arrival screen. This door
    /// lands on screen (0, 0) and its setup opens 0x0 and 1x0.
    /// LowerNorfairEscapePowerBombsToLowerNorfairFireflea lands on (1, 0) and opens only 1x0. Both
    /// setups close 1x1.
    /// </summary>
    public static DoorDefinition LowerNorfairSpringBallMazeToLowerNorfairFireflea { get; } = new DoorDefinition(
        "LowerNorfairSpringBallMazeToLowerNorfairFireflea",
        RoomDefinitions.LowerNorfairFireflea,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.LowerNorfairFirefleaClosesScreen1x1OpensScreens0x0And1x0TopAligned);

    /// <summary>
    /// This Down entry passes no speed or setup, while its reverse passes both.
    /// </summary>
    public static DoorDefinition LowerNorfairSpringBallMazeToLowerNorfairEscapePowerBombs { get; } = new DoorDefinition(
        "LowerNorfairSpringBallMazeToLowerNorfairEscapePowerBombs",
        RoomDefinitions.LowerNorfairEscapePowerBombs,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 2),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This entry arrives at column 14 of screen (1, 0), since 30 = 1 × 16 + 14. It uses the
    /// Fireflea setup that opens only 1x0, not the one that also opens 0x0.
    /// </summary>
    public static DoorDefinition LowerNorfairEscapePowerBombsToLowerNorfairFireflea { get; } = new DoorDefinition(
        "LowerNorfairEscapePowerBombsToLowerNorfairFireflea",
        RoomDefinitions.LowerNorfairFireflea,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.LowerNorfairFirefleaClosesScreen1x1OpensScreen1x0TopAligned);

    /// <summary>
    /// This is the only entry that passes both a non-default speed and a setup. Here 70 = 4 × 16 +
    /// 6 and 13 is row 13 of screen 0, which gives screen (4, 0), one of the screens the setup
    /// opens. The reverse Down entry passes neither.
    /// </summary>
    public static DoorDefinition LowerNorfairEscapePowerBombsToLowerNorfairSpringBallMaze { get; } = new DoorDefinition(
        "LowerNorfairEscapePowerBombsToLowerNorfairSpringBallMaze",
        RoomDefinitions.LowerNorfairSpringBallMaze,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(70, 13),
        new Position16<RoomScreens>(4, 0),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        DoorSetupDefinitions.LowerNorfairSpringBallMazeClosesScreen1x1OpensScreen4x0OpensScreens1x0And2x0And3x0TopAligned);

    /// <summary>
    /// This Down entry passes no speed. Here 86 = 5 × 16 + 6, so it lands at column 6 of screen (5,
    /// 0), row 2.
    /// </summary>
    public static DoorDefinition RedKihunterShaftToWasteland { get; } = new DoorDefinition(
        "RedKihunterShaftToWasteland",
        RoomDefinitions.Wasteland,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(86, 2),
        new Position16<RoomScreens>(5, 0));

    /// <summary>
    /// Left arrival at 62 = 3 × 16 + 14, screen (3, 0). Amphitheatre's other arrival, from
    /// WorstRoomInTheGame, lands at column 1 of screen (0, 1).
    /// </summary>
    public static DoorDefinition RedKihunterShaftToAmphitheatre { get; } = new DoorDefinition(
        "RedKihunterShaftToAmphitheatre",
        RoomDefinitions.Amphitheatre,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0));

    /// <summary>
    /// Here 17 = 1 × 16 + 1 and 54 = 3 × 16 + 6, which gives screen (1, 3).
    /// </summary>
    public static DoorDefinition RedKihunterShaftToLowerNorfairFireflea { get; } = new DoorDefinition(
        "RedKihunterShaftToLowerNorfairFireflea",
        RoomDefinitions.LowerNorfairFireflea,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(17, 54),
        new Position16<RoomScreens>(1, 3));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The return lands at column 14 of RedKihunterShaft's
    /// screen (0, 3), since 54 = 3 × 16 + 6, and passes no setup.
    /// </summary>
    public static DoorDefinition RedKihunterShaftToLowerNorfairSave { get; } = new DoorDefinition(
        "RedKihunterShaftToLowerNorfairSave",
        RoomDefinitions.LowerNorfairSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 46 = 2 × 16 + 14, screen (2, 0). MetalPiratesToPlowerhouse uses the same
    /// block and screen, but in Plowerhouse, so the numbers match while the rooms differ.
    /// </summary>
    public static DoorDefinition WastelandToMetalPirates { get; } = new DoorDefinition(
        "WastelandToMetalPirates",
        RoomDefinitions.MetalPirates,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// This Up entry has the same PixelsPerStep(2, 0, 1) as AcidStatueToRedPirateShaft's partner
    /// AcidSnakesTunnelToRedPirateShaft. Block (38, 77) is column 6 of screen 2 and row 13 of
    /// screen 4, which matches the screen pair (2, 4).
    /// </summary>
    public static DoorDefinition WastelandToRedKihunterShaft { get; } = new DoorDefinition(
        "WastelandToRedKihunterShaft",
        RoomDefinitions.RedKihunterShaft,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(38, 77),
        new Position16<RoomScreens>(2, 4),
        DoorSamusSpeed.PixelsPerStep(2, 0, 1));

    /// <summary>
    /// Left arrival at (46, 6), screen (2, 0) of Plowerhouse. The reverse lands at column 1 of
    /// MetalPirates' screen (0, 0).
    /// </summary>
    public static DoorDefinition MetalPiratesToPlowerhouse { get; } = new DoorDefinition(
        "MetalPiratesToPlowerhouse",
        RoomDefinitions.Plowerhouse,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(46, 6),
        new Position16<RoomScreens>(2, 0));

    /// <summary>
    /// This Right entry lands at column 17 = 1 × 16 + 1 and row 38 = 2 × 16 + 6.
    /// </summary>
    public static DoorDefinition MetalPiratesToWasteland { get; } = new DoorDefinition(
        "MetalPiratesToWasteland",
        RoomDefinitions.Wasteland,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(17, 38),
        new Position16<RoomScreens>(1, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.WastelandOpensScreen1x1);

    /// <summary>
    /// Here 94 = 5 × 16 + 14, which gives screen (5, 0).
    /// </summary>
    public static DoorDefinition ThreeMusketeersToSingleChamber { get; } = new DoorDefinition(
        "ThreeMusketeersToSingleChamber",
        RoomDefinitions.SingleChamber,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(94, 6),
        new Position16<RoomScreens>(5, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). LowerNorfairSpringBallMaze is also entered by the Up
    /// entry from LowerNorfairEscapePowerBombs on screen (4, 0), which passes both a speed and a
    /// setup.
    /// </summary>
    public static DoorDefinition ThreeMusketeersToLowerNorfairSpringBallMaze { get; } = new DoorDefinition(
        "ThreeMusketeersToLowerNorfairSpringBallMaze",
        RoomDefinitions.LowerNorfairSpringBallMaze,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at column 1 and row 22 = 1 × 16 + 6, screen (0, 1). The reverse lands at
    /// column 14 of RidleyEnergyTank's screen (0, 0).
    /// </summary>
    public static DoorDefinition RidleyEnergyTankToRidley { get; } = new DoorDefinition(
        "RidleyEnergyTankToRidley",
        RoomDefinitions.Ridley,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). Its reverse, FastRipperToScrewAttack, lands at
    /// column 14 of screen (0, 0) in ScrewAttack.
    /// </summary>
    public static DoorDefinition ScrewAttackToFastRipper { get; } = new DoorDefinition(
        "ScrewAttackToFastRipper",
        RoomDefinitions.FastRipper,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The return lands on ScrewAttack's screen (0, 1), at
    /// column 14.
    /// </summary>
    public static DoorDefinition ScrewAttackToGoldenTorizoEnergyRefill { get; } = new DoorDefinition(
        "ScrewAttackToGoldenTorizoEnergyRefill",
        RoomDefinitions.GoldenTorizoEnergyRefill,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14 and 22 = 1 × 16 + 6, screen (1, 1).
    /// AcidStatueToGoldenTorizo lands on screen (0, 0) and applies a setup, while this entry passes
    /// none.
    /// </summary>
    public static DoorDefinition ScrewAttackToGoldenTorizo { get; } = new DoorDefinition(
        "ScrewAttackToGoldenTorizo",
        RoomDefinitions.GoldenTorizo,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 22),
        new Position16<RoomScreens>(1, 1));

    /// <summary>
    /// Left arrival at 30 = 1 × 16 + 14 and 22 = 1 × 16 + 6, screen (1, 1). It passes no setup,
    /// unlike the Up entry into the same room from LowerNorfairEscapePowerBombs.
    /// </summary>
    public static DoorDefinition LowerNorfairFirefleaToLowerNorfairSpringBallMaze { get; } = new DoorDefinition(
        "LowerNorfairFirefleaToLowerNorfairSpringBallMaze",
        RoomDefinitions.LowerNorfairSpringBallMaze,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 22),
        new Position16<RoomScreens>(1, 1));

    /// <summary>
    /// Right arrival at (1, 6), screen (0, 0). The Down entry from LowerNorfairSpringBallMaze also
    /// lands on screen (0, 0) of LowerNorfairEscapePowerBombs, but at block (6, 2).
    /// </summary>
    public static DoorDefinition LowerNorfairFirefleaToLowerNorfairEscapePowerBombs { get; } = new DoorDefinition(
        "LowerNorfairFirefleaToLowerNorfairEscapePowerBombs",
        RoomDefinitions.LowerNorfairEscapePowerBombs,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0));

    /// <summary>
    /// This uses the same setup as AmphitheatreToRedKihunterShaft, and both arrive on screen (0,
    /// 0).
    /// </summary>
    public static DoorDefinition LowerNorfairFirefleaToRedKihunterShaft { get; } = new DoorDefinition(
        "LowerNorfairFirefleaToRedKihunterShaft",
        RoomDefinitions.RedKihunterShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.RedKihunterShaftClosesScreen0x1OpensScreen0x0TopAligned);

    /// <summary>
    /// Left arrival at column 14 and row 54 = 3 × 16 + 6, screen (0, 3). It passes no setup, and
    /// only the two doors that land on RedKihunterShaft's screen (0, 0) share one.
    /// </summary>
    public static DoorDefinition LowerNorfairSaveToRedKihunterShaft { get; } = new DoorDefinition(
        "LowerNorfairSaveToRedKihunterShaft",
        RoomDefinitions.RedKihunterShaft,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3));
}
