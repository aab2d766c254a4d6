/*
 * Defines every door out of the Tourian rooms as a DoorDefinition held in a static get-only
 * property, so each door is built once when the class initializes and every read returns that same
 * instance. A door gives its name, its destination room, a facing and closing behavior, an
 * optional block position, a screen position, a DoorSamusSpeed and a setup from
 * DoorSetupDefinitions. Two doors also set ExchangesExploredMaps. __StateRegister exposes all
 * doors to an IStateGraphRegistry as a catalog of named getters, and the final field reports the
 * class to StateGraphCatalogInitializations once every door exists.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class TourianDoorDefinitions
{
    /// <summary>
    /// When Begin returns false, the method stops before recording anything. Otherwise it records
    /// the type's full name with an empty argument list, then a catalog that pairs each door's name
    /// with a getter. The catalog is sorted by name, unlike the declarations below, and lists all
    /// 38 doors exactly once. Each getter reads the property when invoked, so it returns the
    /// instance built at type initialization. Adding a door needs a new catalog entry here as well,
    /// with a name string matching the property.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry) { if (!__registry.Begin(typeof(TourianDoorDefinitions))) { return; } __registry.Name(typeof(TourianDoorDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.Doors.TourianDoorDefinitions", [])); __registry.Catalog(typeof(TourianDoorDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.Doors.TourianDoorDefinitions", []), new StateGraphCatalogMember[] { new StateGraphCatalogMember("BigBoyToDustTorizo", () => BigBoyToDustTorizo), new StateGraphCatalogMember("BigBoyToSeaweed", () => BigBoyToSeaweed), new StateGraphCatalogMember("BlueHopperToDustTorizo", () => BlueHopperToDustTorizo), new StateGraphCatalogMember("BlueHopperToMetroids4", () => BlueHopperToMetroids4), new StateGraphCatalogMember("DustTorizoToBigBoy", () => DustTorizoToBigBoy), new StateGraphCatalogMember("DustTorizoToBlueHopper", () => DustTorizoToBlueHopper), new StateGraphCatalogMember("Metroids1ToMetroids2", () => Metroids1ToMetroids2), new StateGraphCatalogMember("Metroids1ToTourianFirst", () => Metroids1ToTourianFirst), new StateGraphCatalogMember("Metroids2ToMetroids1", () => Metroids2ToMetroids1), new StateGraphCatalogMember("Metroids2ToMetroids3", () => Metroids2ToMetroids3), new StateGraphCatalogMember("Metroids3ToMetroids2", () => Metroids3ToMetroids2), new StateGraphCatalogMember("Metroids3ToMetroids4", () => Metroids3ToMetroids4), new StateGraphCatalogMember("Metroids4ToBlueHopper", () => Metroids4ToBlueHopper), new StateGraphCatalogMember("Metroids4ToMetroids3", () => Metroids4ToMetroids3), new StateGraphCatalogMember("MotherBrainSaveToRinkaShaft", () => MotherBrainSaveToRinkaShaft), new StateGraphCatalogMember("MotherBrainToRinkaShaft", () => MotherBrainToRinkaShaft), new StateGraphCatalogMember("MotherBrainToTourianEscape1", () => MotherBrainToTourianEscape1), new StateGraphCatalogMember("RinkaShaftToMotherBrain", () => RinkaShaftToMotherBrain), new StateGraphCatalogMember("RinkaShaftToMotherBrainSave", () => RinkaShaftToMotherBrainSave), new StateGraphCatalogMember("RinkaShaftToTourianEyeDoor", () => RinkaShaftToTourianEyeDoor), new StateGraphCatalogMember("SeaweedToBigBoy", () => SeaweedToBigBoy), new StateGraphCatalogMember("SeaweedToTourianEyeDoor", () => SeaweedToTourianEyeDoor), new StateGraphCatalogMember("SeaweedToTourianRecharge", () => SeaweedToTourianRecharge), new StateGraphCatalogMember("TourianEscape1ToMotherBrain", () => TourianEscape1ToMotherBrain), new StateGraphCatalogMember("TourianEscape1ToTourianEscape2", () => TourianEscape1ToTourianEscape2), new StateGraphCatalogMember("TourianEscape2ToTourianEscape1", () => TourianEscape2ToTourianEscape1), new StateGraphCatalogMember("TourianEscape2ToTourianEscape3", () => TourianEscape2ToTourianEscape3), new StateGraphCatalogMember("TourianEscape3ToTourianEscape2", () => TourianEscape3ToTourianEscape2), new StateGraphCatalogMember("TourianEscape3ToTourianEscape4", () => TourianEscape3ToTourianEscape4), new StateGraphCatalogMember("TourianEscape4ToClimb", () => TourianEscape4ToClimb), new StateGraphCatalogMember("TourianEscape4ToTourianEscape3", () => TourianEscape4ToTourianEscape3), new StateGraphCatalogMember("TourianEyeDoorToRinkaShaft", () => TourianEyeDoorToRinkaShaft), new StateGraphCatalogMember("TourianEyeDoorToSeaweed", () => TourianEyeDoorToSeaweed), new StateGraphCatalogMember("TourianFirstToMetroids1", () => TourianFirstToMetroids1), new StateGraphCatalogMember("TourianFirstToStatues", () => TourianFirstToStatues), new StateGraphCatalogMember("TourianFirstToUpperTourianSave", () => TourianFirstToUpperTourianSave), new StateGraphCatalogMember("TourianRechargeToSeaweed", () => TourianRechargeToSeaweed), new StateGraphCatalogMember("UpperTourianSaveToTourianFirst", () => UpperTourianSaveToTourianFirst) }); }
    /// <summary>
    /// Every door here with a block position follows one pattern: each screen coordinate is the
    /// block coordinate divided by 16 and rounded down. So (94, 6) gives (5, 0) and (1, 54) gives
    /// (0, 3). When editing either position, check the other against this rule.
    /// </summary>
    public static DoorDefinition TourianFirstToMetroids1 { get; } = new DoorDefinition(
        "TourianFirstToMetroids1",
        RoomDefinitions.Metroids1,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(94, 6),
        new Position16<RoomScreens>(5, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// This is one of three doors with a null block position, and those three are exactly the doors
    /// with DoorClosingBehavior.None. It is also the only door using DoorSamusSpeed.None. The
    /// object initializer sets ExchangesExploredMaps inside the same initializer expression, so the
    /// flag is already set when the property first returns the instance.
    /// </summary>
    public static DoorDefinition TourianFirstToStatues { get; } = new DoorDefinition(
        "TourianFirstToStatues",
        RoomDefinitions.Statues,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.None,
        DoorSetupDefinitions.StatuesOpensScreens0x0And0x1
    ) { ExchangesExploredMaps = true };

    /// <summary>
    /// Doors come in reverse pairs that face opposite ways: this Right door matches
    /// UpperTourianSaveToTourianFirst, a Left door, at the end of the class. Only
    /// TourianFirstToStatues and TourianEscape4ToClimb lead to rooms with no door back in this
    /// class.
    /// </summary>
    public static DoorDefinition TourianFirstToUpperTourianSave { get; } = new DoorDefinition(
        "TourianFirstToUpperTourianSave",
        RoomDefinitions.UpperTourianSave,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// TourianFirst is given screen (0, 3) from both sides: block x 1 from this door and block x 14
    /// from UpperTourianSaveToTourianFirst. A position therefore belongs to the door that carries
    /// it, not to its destination room.
    /// </summary>
    public static DoorDefinition Metroids1ToTourianFirst { get; } = new DoorDefinition(
        "Metroids1ToTourianFirst",
        RoomDefinitions.TourianFirst,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition Metroids1ToMetroids2 { get; } = new DoorDefinition(
        "Metroids1ToMetroids2",
        RoomDefinitions.Metroids2,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// Every Right-facing door in this class gives block x 1. Every Left-facing blue door gives 14,
    /// 30, 62 or 94, each two below a multiple of 16, which is column 14 of screen 0, 1, 3 or 5.
    /// </summary>
    public static DoorDefinition Metroids2ToMetroids1 { get; } = new DoorDefinition(
        "Metroids2ToMetroids1",
        RoomDefinitions.Metroids1,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition Metroids2ToMetroids3 { get; } = new DoorDefinition(
        "Metroids2ToMetroids3",
        RoomDefinitions.Metroids3,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// Metroids2 is given as (14, 22) here but as (14, 6) from Metroids1ToMetroids2. The y values
    /// 22 and 6 fall in screen rows 1 and 0.
    /// </summary>
    public static DoorDefinition Metroids3ToMetroids2 { get; } = new DoorDefinition(
        "Metroids3ToMetroids2",
        RoomDefinitions.Metroids2,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition Metroids3ToMetroids4 { get; } = new DoorDefinition(
        "Metroids3ToMetroids4",
        RoomDefinitions.Metroids4,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition Metroids4ToMetroids3 { get; } = new DoorDefinition(
        "Metroids4ToMetroids3",
        RoomDefinitions.Metroids3,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(94, 6),
        new Position16<RoomScreens>(5, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// The two Down-facing doors, this one and TourianEscape1ToTourianEscape2, both give block y 3
    /// and use AxisDefault. Their Up-facing reverse doors are the only two built with
    /// PixelsPerStep.
    /// </summary>
    public static DoorDefinition Metroids4ToBlueHopper { get; } = new DoorDefinition(
        "Metroids4ToBlueHopper",
        RoomDefinitions.BlueHopper,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(22, 3),
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// This is one of the two doors whose speed is built from numbers with PixelsPerStep, here (1,
    /// 3, 4). Its block y 30 falls in screen row 1, because 30 divided by 16 rounds down to 1.
    /// </summary>
    public static DoorDefinition BlueHopperToMetroids4 { get; } = new DoorDefinition(
        "BlueHopperToMetroids4",
        RoomDefinitions.Metroids4,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 30),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.PixelsPerStep(1, 3, 4),
        DoorSetupDefinitions.None
    );

    public static DoorDefinition BlueHopperToDustTorizo { get; } = new DoorDefinition(
        "BlueHopperToDustTorizo",
        RoomDefinitions.DustTorizo,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(30, 6),
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition DustTorizoToBlueHopper { get; } = new DoorDefinition(
        "DustTorizoToBlueHopper",
        RoomDefinitions.BlueHopper,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition DustTorizoToBigBoy { get; } = new DoorDefinition(
        "DustTorizoToBigBoy",
        RoomDefinitions.BigBoy,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition BigBoyToDustTorizo { get; } = new DoorDefinition(
        "BigBoyToDustTorizo",
        RoomDefinitions.DustTorizo,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// With DoorClosingBehavior.None, this door passes null for the block position but still gives
    /// screen (0, 0). Code that reads a door's block position from this class therefore meets null
    /// for this door and its two counterparts.
    /// </summary>
    public static DoorDefinition BigBoyToSeaweed { get; } = new DoorDefinition(
        "BigBoyToSeaweed",
        RoomDefinitions.Seaweed,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition SeaweedToBigBoy { get; } = new DoorDefinition(
        "SeaweedToBigBoy",
        RoomDefinitions.BigBoy,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.None),
        null,
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition SeaweedToTourianEyeDoor { get; } = new DoorDefinition(
        "SeaweedToTourianEyeDoor",
        RoomDefinitions.TourianEyeDoor,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition SeaweedToTourianRecharge { get; } = new DoorDefinition(
        "SeaweedToTourianRecharge",
        RoomDefinitions.TourianRecharge,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianRechargeToSeaweed { get; } = new DoorDefinition(
        "TourianRechargeToSeaweed",
        RoomDefinitions.Seaweed,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition MotherBrainToRinkaShaft { get; } = new DoorDefinition(
        "MotherBrainToRinkaShaft",
        RoomDefinitions.RinkaShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 38),
        new Position16<RoomScreens>(0, 2),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// This is the only door with EscapeGateCloses. Its block position (31, 6) lies in screen (1,
    /// 0) by the divide-by-16 rule. Its reverse, TourianEscape1ToMotherBrain, uses BlueDoorCloses.
    /// </summary>
    public static DoorDefinition MotherBrainToTourianEscape1 { get; } = new DoorDefinition(
        "MotherBrainToTourianEscape1",
        RoomDefinitions.TourianEscape1,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.EscapeGateCloses),
        new Position16<RoomBlocks>(31, 6),
        new Position16<RoomScreens>(1, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEyeDoorToSeaweed { get; } = new DoorDefinition(
        "TourianEyeDoorToSeaweed",
        RoomDefinitions.Seaweed,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEyeDoorToRinkaShaft { get; } = new DoorDefinition(
        "TourianEyeDoorToRinkaShaft",
        RoomDefinitions.RinkaShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition RinkaShaftToTourianEyeDoor { get; } = new DoorDefinition(
        "RinkaShaftToTourianEyeDoor",
        RoomDefinitions.TourianEyeDoor,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition RinkaShaftToMotherBrainSave { get; } = new DoorDefinition(
        "RinkaShaftToMotherBrainSave",
        RoomDefinitions.MotherBrainSave,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// This door and RinkaShaftToTourianEyeDoor both give (62, 6), screen (3, 0), for different
    /// destination rooms.
    /// </summary>
    public static DoorDefinition RinkaShaftToMotherBrain { get; } = new DoorDefinition(
        "RinkaShaftToMotherBrain",
        RoomDefinitions.MotherBrain,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(62, 6),
        new Position16<RoomScreens>(3, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// RinkaShaft is reached at one position per screen row: (1, 6) from TourianEyeDoor, (1, 22)
    /// from here and (1, 38) from MotherBrain. Those y values give rows 0, 1 and 2.
    /// </summary>
    public static DoorDefinition MotherBrainSaveToRinkaShaft { get; } = new DoorDefinition(
        "MotherBrainSaveToRinkaShaft",
        RoomDefinitions.RinkaShaft,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape1ToMotherBrain { get; } = new DoorDefinition(
        "TourianEscape1ToMotherBrain",
        RoomDefinitions.MotherBrain,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 6),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape1ToTourianEscape2 { get; } = new DoorDefinition(
        "TourianEscape1ToTourianEscape2",
        RoomDefinitions.TourianEscape2,
        new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 3),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// This door uses PixelsPerStep(2, 0, 1), the other numeric speed. Block y 12 is below 16, so
    /// the screen stays (0, 0).
    /// </summary>
    public static DoorDefinition TourianEscape2ToTourianEscape1 { get; } = new DoorDefinition(
        "TourianEscape2ToTourianEscape1",
        RoomDefinitions.TourianEscape1,
        new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(6, 12),
        new Position16<RoomScreens>(0, 0),
        DoorSamusSpeed.PixelsPerStep(2, 0, 1),
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape2ToTourianEscape3 { get; } = new DoorDefinition(
        "TourianEscape2ToTourianEscape3",
        RoomDefinitions.TourianEscape3,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape3ToTourianEscape2 { get; } = new DoorDefinition(
        "TourianEscape3ToTourianEscape2",
        RoomDefinitions.TourianEscape2,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 22),
        new Position16<RoomScreens>(0, 1),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape3ToTourianEscape4 { get; } = new DoorDefinition(
        "TourianEscape3ToTourianEscape4",
        RoomDefinitions.TourianEscape4,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 54),
        new Position16<RoomScreens>(0, 3),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    public static DoorDefinition TourianEscape4ToTourianEscape3 { get; } = new DoorDefinition(
        "TourianEscape4ToTourianEscape3",
        RoomDefinitions.TourianEscape3,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(94, 6),
        new Position16<RoomScreens>(5, 0),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// Like TourianFirstToStatues, this door sets ExchangesExploredMaps and passes a named setup,
    /// and its destination has no door back in this class. Its block y 134 gives screen row 8,
    /// because 134 divided by 16 rounds down to 8.
    /// </summary>
    public static DoorDefinition TourianEscape4ToClimb { get; } = new DoorDefinition(
        "TourianEscape4ToClimb",
        RoomDefinitions.Climb,
        new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(1, 134),
        new Position16<RoomScreens>(0, 8),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.ClimbClosesScreen1x8OpensScreen0x8TopAligned
    ) { ExchangesExploredMaps = true };

    /// <summary>
    /// This is the last door declared, so its property is initialized immediately before
    /// __StateCatalogInitialized below.
    /// </summary>
    public static DoorDefinition UpperTourianSaveToTourianFirst { get; } = new DoorDefinition(
        "UpperTourianSaveToTourianFirst",
        RoomDefinitions.TourianFirst,
        new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
        new Position16<RoomBlocks>(14, 54),
        new Position16<RoomScreens>(0, 3),
        DoorSamusSpeed.AxisDefault,
        DoorSetupDefinitions.None
    );

    /// <summary>
    /// Static field and auto-property initializers run in the order they appear, so Mark is called
    /// only after every door above has been built. Declaring this field earlier would call Mark
    /// before the doors after it exist.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(TourianDoorDefinitions));
}
