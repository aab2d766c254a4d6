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
            Key: nameof(WreckedShipEntranceToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(65, 54),
            OtherRoomScreen: new Position16<RoomScreens>(4, 3),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Left and Right doors here all land on row 6 of a screen: 70 = 4*16 + 6. Rightward doors land
    /// on column 1 of a screen and leftward ones on column 14, as with 78 = 4*16 + 14.
    /// </summary>
    public static DoorDefinition SpongeBathToWreckedShipMainShaft { get; }
        = new
        (
            Key: nameof(SpongeBathToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(78, 70),
            OtherRoomScreen: new Position16<RoomScreens>(4, 4),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(WreckedShipWestSuperToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(65, 102),
            OtherRoomScreen: new Position16<RoomScreens>(4, 6),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The setup names screen 5x6, which is the screen this door lands on, block (94, 102). If the
    /// landing spot moves to another screen, the setup no longer matches it.
    /// </summary>
    public static DoorDefinition WreckedShipEastSuperToWreckedShipMainShaft { get; }
        = new
        (
            Key: nameof(WreckedShipEastSuperToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(94, 102),
            OtherRoomScreen: new Position16<RoomScreens>(5, 6),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.WreckedShipMainShaftOpensScreen5x6TopAligned
        );
    public static DoorDefinition WreckedShipSaveToWreckedShipMainShaft { get; }
        = new
        (
            Key: nameof(WreckedShipSaveToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(78, 54),
            OtherRoomScreen: new Position16<RoomScreens>(4, 3),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition WreckedShipMainShaftToWreckedShipWestSuper { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToWreckedShipWestSuper),
            OtherRoom: RoomDefinitions.WreckedShipWestSuper,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(14, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition WreckedShipMainShaftToWreckedShipEastSuper { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToWreckedShipEastSuper),
            OtherRoom: RoomDefinitions.WreckedShipEastSuper,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition WreckedShipMainShaftToWreckedShipSave { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToWreckedShipSave),
            OtherRoom: RoomDefinitions.WreckedShipSave,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// This is the only setup in the file that does not open or close screens. It pairs with a door
    /// whose direction is Left.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToWreckedShipEntrance { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToWreckedShipEntrance),
            OtherRoom: RoomDefinitions.WreckedShipEntrance,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(62, 6),
            OtherRoomScreen: new Position16<RoomScreens>(3, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.WreckedShipEntranceStartsTreadmillLeftwards
        );
    public static DoorDefinition WreckedShipMainShaftToSpongeBath { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToSpongeBath),
            OtherRoom: RoomDefinitions.SpongeBath,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// The two Up doors are the only entries with an explicit speed, and both use PixelsPerStep(1,
    /// 3, 4). Every other entry keeps AxisDefault, including the Down doors.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToAttic { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToAttic),
            OtherRoom: RoomDefinitions.Attic,
            Orientation: new DoorOrientation(DoorDirection.Up),
            OtherRoomBlock: new Position16<RoomBlocks>(70, 14),
            OtherRoomScreen: new Position16<RoomScreens>(4, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// Both Down doors here land on row 2 of the top screen row and on column 6 of a screen: 38 =
    /// 2*16 + 6.
    /// </summary>
    public static DoorDefinition WreckedShipMainShaftToBasement { get; }
        = new
        (
            Key: nameof(WreckedShipMainShaftToBasement),
            OtherRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Down),
            OtherRoomBlock: new Position16<RoomBlocks>(38, 2),
            OtherRoomScreen: new Position16<RoomScreens>(2, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(BasementToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Up),
            OtherRoomBlock: new Position16<RoomBlocks>(70, 125),
            OtherRoomScreen: new Position16<RoomScreens>(4, 7),
            SpaceJumpTrajectory: DoorSamusSpeed.PixelsPerStep(1, 3, 4),
            Setup: DoorSetupDefinitions.WreckedShipMainShaftOpensScreens4x6And4x7
        );
    public static DoorDefinition BasementToWreckedShipMap { get; }
        = new
        (
            Key: nameof(BasementToWreckedShipMap),
            OtherRoom: RoomDefinitions.WreckedShipMap,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(14, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition BasementToPhantoon { get; }
        = new
        (
            Key: nameof(BasementToPhantoon),
            OtherRoom: RoomDefinitions.Phantoon,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=WreckedShipMap
    public static DoorDefinition WreckedShipMapToBasement { get; }
        = new
        (
            Key: nameof(WreckedShipMapToBasement),
            OtherRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(PhantoonToBasement),
            OtherRoom: RoomDefinitions.Basement,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(78, 6),
            OtherRoomScreen: new Position16<RoomScreens>(4, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.BasementClosesScreen3x0OpensScreen4x0TopAligned
        );
    #endregion
    #region Room=SpongeBath
    public static DoorDefinition SpongeBathToSpikyDeath { get; }
        = new
        (
            Key: nameof(SpongeBathToSpikyDeath),
            OtherRoom: RoomDefinitions.SpikyDeath,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(SpikyDeathToSpongeBath),
            OtherRoom: RoomDefinitions.SpongeBath,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(30, 6),
            OtherRoomScreen: new Position16<RoomScreens>(1, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.SpongeBathOpensScreen1x0TopAligned
        );
    /// <summary>
    /// Block (1, 38) falls on screen (0, 2), because 38 = 2*16 + 6.
    /// </summary>
    public static DoorDefinition SpikyDeathToElectricDeath { get; }
        = new
        (
            Key: nameof(SpikyDeathToElectricDeath),
            OtherRoom: RoomDefinitions.ElectricDeath,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 38),
            OtherRoomScreen: new Position16<RoomScreens>(0, 2),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=ElectricDeath
    public static DoorDefinition ElectricDeathToSpikyDeath { get; }
        = new
        (
            Key: nameof(ElectricDeathToSpikyDeath),
            OtherRoom: RoomDefinitions.SpikyDeath,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(30, 6),
            OtherRoomScreen: new Position16<RoomScreens>(1, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition ElectricDeathToWreckedShipEnergyTank { get; }
        = new
        (
            Key: nameof(ElectricDeathToWreckedShipEnergyTank),
            OtherRoom: RoomDefinitions.WreckedShipEnergyTank,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(46, 6),
            OtherRoomScreen: new Position16<RoomScreens>(2, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// ExchangesExploredMaps is set through the object initializer rather than the constructor. In
    /// this file it is true only on doors whose OtherRoom is EastOcean, WestOcean or PreBowling.
    /// </summary>
    public static DoorDefinition ElectricDeathToEastOcean { get; }
        = new
        (
            Key: nameof(ElectricDeathToEastOcean),
            OtherRoom: RoomDefinitions.EastOcean,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 70),
            OtherRoomScreen: new Position16<RoomScreens>(0, 4),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(WreckedShipEnergyTankToElectricDeath),
            OtherRoom: RoomDefinitions.ElectricDeath,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.ElectricDeathOpensScreen0x0
        );
    #endregion
    #region Room=Attic
    public static DoorDefinition AtticToWreckedShipMainShaft { get; }
        = new
        (
            Key: nameof(AtticToWreckedShipMainShaft),
            OtherRoom: RoomDefinitions.WreckedShipMainShaft,
            Orientation: new DoorOrientation(DoorDirection.Down),
            OtherRoomBlock: new Position16<RoomBlocks>(70, 2),
            OtherRoomScreen: new Position16<RoomScreens>(4, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    public static DoorDefinition AtticToAssemblyLine { get; }
        = new
        (
            Key: nameof(AtticToAssemblyLine),
            OtherRoom: RoomDefinitions.AssemblyLine,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(1, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    /// <summary>
    /// All four doors into WestOcean in this file set ExchangesExploredMaps, whichever room they
    /// start from.
    /// </summary>
    public static DoorDefinition AtticToWestOcean { get; }
        = new
        (
            Key: nameof(AtticToWestOcean),
            OtherRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(126, 6),
            OtherRoomScreen: new Position16<RoomScreens>(7, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    #endregion
    #region Room=AssemblyLine
    public static DoorDefinition AssemblyLineToAttic { get; }
        = new
        (
            Key: nameof(AssemblyLineToAttic),
            OtherRoom: RoomDefinitions.Attic,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(110, 6),
            OtherRoomScreen: new Position16<RoomScreens>(6, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        );
    #endregion
    #region Room=WestOcean
    public static DoorDefinition GravitySuitToWestOcean { get; }
        = new
        (
            Key: nameof(GravitySuitToWestOcean),
            OtherRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(94, 54),
            OtherRoomScreen: new Position16<RoomScreens>(5, 3),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    public static DoorDefinition BowlingAlleyToWestOcean { get; }
        = new
        (
            Key: nameof(BowlingAlleyToWestOcean),
            OtherRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(126, 22),
            OtherRoomScreen: new Position16<RoomScreens>(7, 1),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.None
        )
        {
            ExchangesExploredMaps = true
        };
    public static DoorDefinition WreckedShipEntranceToWestOcean { get; }
        = new
        (
            Key: nameof(WreckedShipEntranceToWestOcean),
            OtherRoom: RoomDefinitions.WestOcean,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(126, 70),
            OtherRoomScreen: new Position16<RoomScreens>(7, 4),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(GravitySuitToBowlingAlley),
            OtherRoom: RoomDefinitions.BowlingAlley,
            Orientation: new DoorOrientation(DoorDirection.Right),
            OtherRoomBlock: new Position16<RoomBlocks>(17, 38),
            OtherRoomScreen: new Position16<RoomScreens>(1, 2),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
            Setup: DoorSetupDefinitions.BowlingAlleyClosesScreens0x1And1x1And2x1And3x1And4x1And5x1
        );
    #endregion
    #region Room=BowlingAlley
    public static DoorDefinition BowlingAlleyToGravitySuit { get; }
        = new
        (
            Key: nameof(BowlingAlleyToGravitySuit),
            OtherRoom: RoomDefinitions.GravitySuit,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(14, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
            Key: nameof(BowlingAlleyToPreBowling),
            OtherRoom: RoomDefinitions.PreBowling,
            Orientation: new DoorOrientation(DoorDirection.Left),
            OtherRoomBlock: new Position16<RoomBlocks>(14, 6),
            OtherRoomScreen: new Position16<RoomScreens>(0, 0),
            SpaceJumpTrajectory: DoorSamusSpeed.AxisDefault,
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
