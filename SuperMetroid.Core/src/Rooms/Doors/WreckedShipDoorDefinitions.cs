/*
 * Defines the Wrecked Ship door transitions as get-only static DoorDefinition properties on a
 * partial class. Each property is built by one constructor call from a RoomDefinitions
 * destination, a DoorOrientation, a landing block and screen, a DoorSamusSpeed and a
 * DoorSetupDefinitions entry, and ExchangesExploredMaps is set afterwards on the doors that need
 * it. No property reads another property of this class, so the textual order in which C# runs
 * these static initializers does not matter here. Each initializer does read members of
 * RoomDefinitions and DoorSetupDefinitions while this class initializes. In every entry,
 * DestinationScreen is RoomObjectBlock divided by 16 on each axis, and every orientation uses
 * BlueDoorCloses.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public static partial class WreckedShipDoorDefinitions
{
    #region OuterDoors
    #region Boss
    #endregion
    #region Level=WreckedShip
    #region Room=WreckedShipMainShaft
    #region Screen=(4,3)
    /// <summary>
    /// Each door is a get-only static property, built once when the class is first initialized and
    /// shared after that. Key comes from nameof, so renaming a property also changes its key. Every
    /// name ends with the name of its OtherRoom.
    /// </summary>
    public static DoorDefinition WreckedShipEntranceToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(WreckedShipEntranceToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(65, 54),
            DestinationScreen: new Position16<RoomScreens>(4, 3),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Left and Right doors here all land on row 6 of a screen: 70 = 4*16 + 6. Rightward doors land
    /// on column 1 of a screen and leftward ones on column 14, as with 78 = 4*16 + 14.
    /// </summary>
    public static DoorDefinition SpongeBathToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(SpongeBathToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(78, 70),
            DestinationScreen: new Position16<RoomScreens>(4, 4),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// This door and WreckedShipMainShaftToWreckedShipWestSuper form a pair. Wherever both halves
    /// of a pair appear in this file, they point in opposite directions: Left against Right, Up
    /// against Down.
    /// </summary>
    public static DoorDefinition WreckedShipWestSuperToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(WreckedShipWestSuperToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(65, 102),
            DestinationScreen: new Position16<RoomScreens>(4, 6),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The setup names screen 5x6, which is the screen this door lands on, block (94, 102). If the
    /// landing spot moves to another screen, the setup no longer matches it.
    /// </summary>
    public static DoorDefinition WreckedShipEastSuperToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(WreckedShipEastSuperToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(94, 102),
            DestinationScreen: new Position16<RoomScreens>(5, 6),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.WreckedShipMainShaftOpensScreen5x6TopAligned
        );
    /// <summary>
    /// This Left door lands on the same screen, (4, 3), as the Right door
    /// WreckedShipEntranceToWreckedShipMainShaft: 78 = 4*16 + 14 and 54 = 3*16 + 6 put it at column
    /// 14, while the entrance lands at column 65 = 4*16 + 1. Moving either landing to another
    /// screen means changing both its block and its DestinationScreen so that block / 16 still
    /// gives the screen.
    /// </summary>
    public static DoorDefinition WreckedShipSaveToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(WreckedShipSaveToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(78, 54),
            DestinationScreen: new Position16<RoomScreens>(4, 3),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The landing block 14 = 0*16 + 14 is the leftward column on the first screen of WestSuper, so
    /// DestinationScreen stays (0, 0). The way back, WreckedShipWestSuperToWreckedShipMainShaft,
    /// lands deep in the shaft at (65, 102), which is screen (4, 6).
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToWreckedShipWestSuper { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToWreckedShipWestSuper),
            DestinationRoom: RoomDefinitions.WreckedShipWestSuper,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Leaving the shaft uses None even though the way back,
    /// WreckedShipEastSuperToWreckedShipMainShaft, names a setup. A setup belongs only to the door
    /// that enters the room it changes, so adding one here would act on EastSuper, not on the
    /// shaft.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToWreckedShipEastSuper { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToWreckedShipEastSuper),
            DestinationRoom: RoomDefinitions.WreckedShipEastSuper,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The block, screen, orientation, speed and setup match MainShaftToEastSuper and
    /// MainShaftToSpongeBath exactly; only Name and DestinationRoom differ. Coordinates are read in
    /// the destination room's own space, so equal values in different rooms do not clash, and the
    /// coordinates alone do not identify a door.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToWreckedShipSave { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToWreckedShipSave),
            DestinationRoom: RoomDefinitions.WreckedShipSave,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// This is the only setup in the file that does not open or close screens. It pairs with a door
    /// whose direction is Left.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToWreckedShipEntrance { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToWreckedShipEntrance),
            DestinationRoom: RoomDefinitions.WreckedShipEntrance,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(62, 6),
            DestinationScreen: new Position16<RoomScreens>(3, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.WreckedShipEntranceStartsTreadmillLeftwards
        );
    /// <summary>
    /// This lands at column 1 on the first screen of SpongeBath. The other landing in that room,
    /// from SpikyDeathToSpongeBath, is at (30, 6) on screen (1, 0), one screen to the right and at
    /// the leftward column 30 = 1*16 + 14.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToSpongeBath { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToSpongeBath),
            DestinationRoom: RoomDefinitions.SpongeBath,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The two Up doors are the only entries with an explicit speed, and both use PixelsPerStep(1,
    /// 3, 4). Every other entry keeps AxisDefault, including the Down doors.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToAttic { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToAttic),
            DestinationRoom: RoomDefinitions.Attic,
            Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(70, 14),
            DestinationScreen: new Position16<RoomScreens>(4, 0),
            SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Both Down doors here land on row 2 of the top screen row and on column 6 of a screen: 38 =
    /// 2*16 + 6.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToBasement { get; }
        = new
        (
            Name: nameof(WreckedShipMainShaftToBasement),
            DestinationRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(38, 2),
            DestinationScreen: new Position16<RoomScreens>(2, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=Basement
    /// <summary>
    /// This lands at row 13 of screen row 7 (125 = 7*16 + 13). The setup opens 4x7, where the door
    /// lands, and also 4x6 directly above it.
    /// </summary>
    public static DoorDefinition BasementToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(BasementToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Up, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(70, 125),
            DestinationScreen: new Position16<RoomScreens>(4, 7),
            SamusSpeed: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
            Setup: DoorSetupDefinitions.WreckedShipMainShaftOpensScreens4x6And4x7
        );
    /// <summary>
    /// A Left door landing at column 14 of screen (0, 0) in WreckedShipMap. Its reverse,
    /// WreckedShipMapToBasement, is a Right door that lands at column 1 of Basement's first screen,
    /// so both ends sit on screen (0, 0) of their rooms.
    /// </summary>
    public static DoorDefinition BasementToWreckedShipMap { get; }
        = new
        (
            Name: nameof(BasementToWreckedShipMap),
            DestinationRoom: RoomDefinitions.WreckedShipMap,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Entering Phantoon's room uses None, while the reverse, PhantoonToBasement, carries a setup
    /// that closes 3x0 and opens 4x0 in Basement. Each setup acts only on the room its own door
    /// enters.
    /// </summary>
    public static DoorDefinition BasementToPhantoon { get; }
        = new
        (
            Name: nameof(BasementToPhantoon),
            DestinationRoom: RoomDefinitions.Phantoon,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=WreckedShipMap
    /// <summary>
    /// Basement receives three landings here, all on screen row 0. This one is at column 1 of
    /// screen 0, the Down door from the shaft is at (38, 2) on screen 2, and PhantoonToBasement is
    /// at (78, 6) on screen 4.
    /// </summary>
    public static DoorDefinition WreckedShipMapToBasement { get; }
        = new
        (
            Name: nameof(WreckedShipMapToBasement),
            DestinationRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=Phantoon
    /// <summary>
    /// The setup closes 3x0 and opens 4x0, which is the landing screen: 78 = 4*16 + 14.
    /// </summary>
    public static DoorDefinition PhantoonToBasement { get; }
        = new
        (
            Name: nameof(PhantoonToBasement),
            DestinationRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(78, 6),
            DestinationScreen: new Position16<RoomScreens>(4, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.BasementClosesScreen3x0OpensScreen4x0TopAligned
        );
    #endregion
    #region Room=SpongeBath
    /// <summary>
    /// This lands at column 1 of SpikyDeath's first screen. The other door into SpikyDeath,
    /// ElectricDeathToSpikyDeath, lands at (30, 6) on screen (1, 0), the leftward column of the
    /// second screen.
    /// </summary>
    public static DoorDefinition SpongeBathToSpikyDeath { get; }
        = new
        (
            Name: nameof(SpongeBathToSpikyDeath),
            DestinationRoom: RoomDefinitions.SpikyDeath,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=SpikyDeath
    /// <summary>
    /// The setup opens 1x0, the same screen as the landing block, since 30 = 1*16 + 14.
    /// </summary>
    public static DoorDefinition SpikyDeathToSpongeBath { get; }
        = new
        (
            Name: nameof(SpikyDeathToSpongeBath),
            DestinationRoom: RoomDefinitions.SpongeBath,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
            DestinationScreen: new Position16<RoomScreens>(1, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.SpongeBathOpensScreen1x0TopAligned
        );
    /// <summary>
    /// Block (1, 38) falls on screen (0, 2), because 38 = 2*16 + 6.
    /// </summary>
    public static DoorDefinition SpikyDeathToElectricDeath { get; }
        = new
        (
            Name: nameof(SpikyDeathToElectricDeath),
            DestinationRoom: RoomDefinitions.ElectricDeath,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 38),
            DestinationScreen: new Position16<RoomScreens>(0, 2),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=ElectricDeath
    /// <summary>
    /// The block and screen, (30, 6) and (1, 0), equal those of SpikyDeathToSpongeBath, but they
    /// refer to a different room. Unlike that door, this one uses None for its setup.
    /// </summary>
    public static DoorDefinition ElectricDeathToSpikyDeath { get; }
        = new
        (
            Name: nameof(ElectricDeathToSpikyDeath),
            DestinationRoom: RoomDefinitions.SpikyDeath,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(30, 6),
            DestinationScreen: new Position16<RoomScreens>(1, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// 46 = 2*16 + 14 places this leftward landing on the third screen of WreckedShipEnergyTank,
    /// which gives DestinationScreen (2, 0).
    /// </summary>
    public static DoorDefinition ElectricDeathToWreckedShipEnergyTank { get; }
        = new
        (
            Name: nameof(ElectricDeathToWreckedShipEnergyTank),
            DestinationRoom: RoomDefinitions.WreckedShipEnergyTank,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(46, 6),
            DestinationScreen: new Position16<RoomScreens>(2, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// ExchangesExploredMaps is set through the object initializer rather than the constructor. In
    /// this file it is true only on doors whose OtherRoom is EastOcean, WestOcean or PreBowling.
    /// </summary>
    public static DoorDefinition ElectricDeathToEastOcean { get; }
        = new
        (
            Name: nameof(ElectricDeathToEastOcean),
            DestinationRoom: RoomDefinitions.EastOcean,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 70),
            DestinationScreen: new Position16<RoomScreens>(0, 4),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    #endregion
    #region Room=WreckedShipEnergyTank
    /// <summary>
    /// Setups are one-sided. This door opens 0x0 on entry, but its reverse,
    /// ElectricDeathToWreckedShipEnergyTank, uses None.
    /// </summary>
    public static DoorDefinition WreckedShipEnergyTankToElectricDeath { get; }
        = new
        (
            Name: nameof(WreckedShipEnergyTankToElectricDeath),
            DestinationRoom: RoomDefinitions.ElectricDeath,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.ElectricDeathOpensScreen0x0
        );
    #endregion
    #region Room=Attic
    /// <summary>
    /// Column 70 = 4*16 + 6 is the same shaft column where BasementToWreckedShipMainShaft lands at
    /// (70, 125). The vertical doors from Attic and Basement therefore arrive in one column of
    /// screens, at screen row 0 and screen row 7.
    /// </summary>
    public static DoorDefinition AtticToWreckedShipMainShaft { get; }
        = new
        (
            Name: nameof(AtticToWreckedShipMainShaft),
            DestinationRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Down, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(70, 2),
            DestinationScreen: new Position16<RoomScreens>(4, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// This door uses None and leaves ExchangesExploredMaps unset, unlike its sibling
    /// AtticToWestOcean, which sets it. Only the WestOcean door out of Attic sets that flag.
    /// </summary>
    public static DoorDefinition AtticToAssemblyLine { get; }
        = new
        (
            Name: nameof(AtticToAssemblyLine),
            DestinationRoom: RoomDefinitions.AssemblyLine,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(1, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// All four doors into WestOcean in this file set ExchangesExploredMaps, whichever room they
    /// start from.
    /// </summary>
    public static DoorDefinition AtticToWestOcean { get; }
        = new
        (
            Name: nameof(AtticToWestOcean),
            DestinationRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(126, 6),
            DestinationScreen: new Position16<RoomScreens>(7, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    #endregion
    #region Room=AssemblyLine
    /// <summary>
    /// 110 = 6*16 + 14 puts this leftward landing on screen (6, 0) of Attic. The Up door from the
    /// shaft lands in Attic at (70, 14), on screen (4, 0) but at row 14 rather than row 6.
    /// </summary>
    public static DoorDefinition AssemblyLineToAttic { get; }
        = new
        (
            Name: nameof(AssemblyLineToAttic),
            DestinationRoom: RoomDefinitions.Attic,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(110, 6),
            DestinationScreen: new Position16<RoomScreens>(6, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=WestOcean
    /// <summary>
    /// 94 = 5*16 + 14 and 54 = 3*16 + 6 give screen (5, 3). This is the one WestOcean landing
    /// outside column 126; the other three use 126 = 7*16 + 14 on screen rows 0, 1 and 4.
    /// </summary>
    public static DoorDefinition GravitySuitToWestOcean { get; }
        = new
        (
            Name: nameof(GravitySuitToWestOcean),
            DestinationRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(94, 54),
            DestinationScreen: new Position16<RoomScreens>(5, 3),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    /// <summary>
    /// 126 = 7*16 + 14 and 22 = 1*16 + 6 put this landing on screen (7, 1), one screen row below
    /// the Attic door's landing at (126, 6).
    /// </summary>
    public static DoorDefinition BowlingAlleyToWestOcean { get; }
        = new
        (
            Name: nameof(BowlingAlleyToWestOcean),
            DestinationRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(126, 22),
            DestinationScreen: new Position16<RoomScreens>(7, 1),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    /// <summary>
    /// 70 = 4*16 + 6 gives screen (7, 4). WreckedShipEntranceToWreckedShipMainShaft leaves the same
    /// starting room but does not set ExchangesExploredMaps, so the flag follows the destination,
    /// not the room a door starts from.
    /// </summary>
    public static DoorDefinition WreckedShipEntranceToWestOcean { get; }
        = new
        (
            Name: nameof(WreckedShipEntranceToWestOcean),
            DestinationRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(126, 70),
            DestinationScreen: new Position16<RoomScreens>(7, 4),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    #endregion
    #region Room=GravitySuit
    /// <summary>
    /// The closed screens are all on row 1 (0x1 through 5x1). The landing screen, (1, 2), is on the
    /// row below, since 17 = 1*16 + 1 and 38 = 2*16 + 6.
    /// </summary>
    public static DoorDefinition GravitySuitToBowlingAlley { get; }
        = new
        (
            Name: nameof(GravitySuitToBowlingAlley),
            DestinationRoom: RoomDefinitions.BowlingAlley,
            Orientation: new DoorOrientation(DoorDirection.Right, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(17, 38),
            DestinationScreen: new Position16<RoomScreens>(1, 2),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens0x1And1x1And2x1And3x1And4x1And5x1
        );
    #endregion
    #region Room=BowlingAlley
    /// <summary>
    /// The orientation, block, screen, speed and setup are identical to those of
    /// BowlingAlleyToPreBowling. Only Name, DestinationRoom and ExchangesExploredMaps differ. The
    /// reverse door, GravitySuitToBowlingAlley, lands at (17, 38) and closes a row of screens,
    /// while this door uses None.
    /// </summary>
    public static DoorDefinition BowlingAlleyToGravitySuit { get; }
        = new
        (
            Name: nameof(BowlingAlleyToGravitySuit),
            DestinationRoom: RoomDefinitions.GravitySuit,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=PreBowling
    /// <summary>
    /// This door sits under the PreBowling region even though its name starts with BowlingAlley.
    /// Unlike BowlingAlleyToGravitySuit, it sets ExchangesExploredMaps.
    /// </summary>
    public static DoorDefinition BowlingAlleyToPreBowling { get; }
        = new
        (
            Name: nameof(BowlingAlleyToPreBowling),
            DestinationRoom: RoomDefinitions.PreBowling,
            Orientation: new DoorOrientation(DoorDirection.Left, DoorClosingBehavior.BlueDoorCloses),
            RoomObjectBlock: new Position16<RoomBlocks>(14, 6),
            DestinationScreen: new Position16<RoomScreens>(0, 0),
            SamusSpeed: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    #endregion
    #endregion
    #endregion
    #endregion
}
