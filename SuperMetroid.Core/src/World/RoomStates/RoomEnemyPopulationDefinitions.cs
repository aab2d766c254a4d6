namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Static facade over the per-region enemy tables. Each named property forwards to the member of
/// the same name on one region class. Definitions concatenates every region's Lists into one array.
/// The named properties and Definitions are separate paths, and nothing here checks that a
/// property's target also appears in its region's Lists.
/// </summary>
public static partial class RoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Assigned exactly once, by the static constructor, and holds every region's entries in the
    /// fixed region order used there. readonly fixes only the array reference: the array's elements
    /// can still be replaced by any code in this assembly.
    /// </summary>
    internal static readonly SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition[] Definitions;

    /// <summary>
    /// Holds the value returned by StateGraphCatalogInitializations.Mark. Because it is readonly,
    /// the static constructor is the only place it can be assigned.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    // ===== Crateria =====
    /// <summary>Maridia: Draygon's Room (Room 0x569779), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DraygonWhenAreaBossDead => MaridiaRoomEnemyPopulationDefinitions.DraygonWhenAreaBossDead;

    /// <summary>Crateria: East Ocean (Room 0x53E3CE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastOcean => CrateriaRoomEnemyPopulationDefinitions.EastOcean;

    /// <summary>Crateria: Crateria Power Bombs (Room 0x5437C4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaPowerBombs => CrateriaRoomEnemyPopulationDefinitions.CrateriaPowerBombs;

    /// <summary>Crateria: The terminator (Room 0x54475E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Terminator => CrateriaRoomEnemyPopulationDefinitions.Terminator;

    /// <summary>Crateria: Final Missile Bombway (Room 0x5495BE), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FinalMissileBombwayWhenZebesAwake => CrateriaRoomEnemyPopulationDefinitions.FinalMissileBombwayWhenZebesAwake;

    /// <summary>Crateria: Final Missile Bombway (Room 0x5495BE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FinalMissileBombwayDefault => CrateriaRoomEnemyPopulationDefinitions.FinalMissileBombwayDefault;

    /// <summary>Crateria: Parlor And Alcatraz (Room 0x5437D6), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ParlorWhenZebesAwake => CrateriaRoomEnemyPopulationDefinitions.ParlorWhenZebesAwake;

    /// <summary>Crateria: Flyway (Room 0x515DD5), state: BeforeTimebomb.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FlywayBeforeTimebomb => CrateriaRoomEnemyPopulationDefinitions.FlywayBeforeTimebomb;

    /// <summary>Crateria: Pit Room (Room 0x539E93), state: WithMorphBallAndMissiles.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PitWithMorphBallAndMissiles => CrateriaRoomEnemyPopulationDefinitions.PitWithMorphBallAndMissiles;

    /// <summary>Crateria: Gauntlet Entrance (Room 0x544B0E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GauntletEntrance => CrateriaRoomEnemyPopulationDefinitions.GauntletEntrance;

    /// <summary>Crateria: Bomb Torizo (Room 0x548780), state: BeforeTimebomb.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BombTorizoBeforeTimebomb => CrateriaRoomEnemyPopulationDefinitions.BombTorizoBeforeTimebomb;

    /// <summary>
    /// Like every member here, the first read runs this class's static constructor. That builds the
    /// whole Definitions array from all seven regions, even when only this one entry is wanted.
    /// </summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenPiratesShaft => CrateriaRoomEnemyPopulationDefinitions.GreenPiratesShaft;

    /// <summary>Crateria: Green Brinstar Elevator (Room 0x54888F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarElevator => CrateriaRoomEnemyPopulationDefinitions.GreenBrinstarElevator;

    /// <summary>Crateria: Final Missile Bombway (Room 0x5495BE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FinalMissileDefault => CrateriaRoomEnemyPopulationDefinitions.FinalMissileDefault;

    /// <summary>Crateria: Crateria Map Room (Room 0x548AC1), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaMap => CrateriaRoomEnemyPopulationDefinitions.CrateriaMap;

    /// <summary>Crateria: Final Missile Bombway (Room 0x5495BE), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FinalMissileWhenZebesAwake => CrateriaRoomEnemyPopulationDefinitions.FinalMissileWhenZebesAwake;

    /// <summary>Crateria: Climb (Room 0x5521E7), state: WhenZebesTimebombSet.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ClimbWhenZebesTimebombSet => CrateriaRoomEnemyPopulationDefinitions.ClimbWhenZebesTimebombSet;

    /// <summary>Crateria: Crateria Save Room (Room 0x548C96), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaSave => CrateriaRoomEnemyPopulationDefinitions.CrateriaSave;

    /// <summary>Crateria: Forgotten Highway Elbow (Room 0x51B192), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ForgottenHighwayElbow => CrateriaRoomEnemyPopulationDefinitions.ForgottenHighwayElbow;

    /// <summary>Crateria: Moat (Room 0x544F7F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Moat => CrateriaRoomEnemyPopulationDefinitions.Moat;

    /// <summary>Crateria: Climb (Room 0x5521E7), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ClimbDefault => CrateriaRoomEnemyPopulationDefinitions.ClimbDefault;

    /// <summary>Crateria: West Ocean (Room 0x53FB40), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestOcean => CrateriaRoomEnemyPopulationDefinitions.WestOcean;

    /// <summary>Crateria: Parlor And Alcatraz (Room 0x5437D6), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ParlorDefault => CrateriaRoomEnemyPopulationDefinitions.ParlorDefault;

    /// <summary>Crateria: Landing Site (Room 0x51AA73), state: BeforeTimebomb.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LandingSiteBeforeTimebomb => CrateriaRoomEnemyPopulationDefinitions.LandingSiteBeforeTimebomb;

    /// <summary>Crateria: Crateria Super Room (Room 0x543C04), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaSuper => CrateriaRoomEnemyPopulationDefinitions.CrateriaSuper;

    /// <summary>Crateria: Pre-Bowling (Room 0x5268A4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PreBowling => CrateriaRoomEnemyPopulationDefinitions.PreBowling;

    /// <summary>Crateria: Climb (Room 0x5521E7), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ClimbWhenZebesAwake => CrateriaRoomEnemyPopulationDefinitions.ClimbWhenZebesAwake;

    /// <summary>Crateria: Bowling Alley Path (Room 0x528C9A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BowlingAlleyPath => CrateriaRoomEnemyPopulationDefinitions.BowlingAlleyPath;

    /// <summary>Crateria: Red Brinstar Elevator (Room 0x54893E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedBrinstarElevator => CrateriaRoomEnemyPopulationDefinitions.RedBrinstarElevator;

    /// <summary>Crateria: Gauntlet Energy Tank Room (Room 0x544FFC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GauntletEnergyTank => CrateriaRoomEnemyPopulationDefinitions.GauntletEnergyTank;

    /// <summary>Crateria: Pit Room (Room 0x539E93), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PitDefault => CrateriaRoomEnemyPopulationDefinitions.PitDefault;

    /// <summary>Crateria: Crab Maze (Room 0x555980), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrabMaze => CrateriaRoomEnemyPopulationDefinitions.CrabMaze;

    /// <summary>Crateria: Crateria Tube (Room 0x550503), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaTube => CrateriaRoomEnemyPopulationDefinitions.CrateriaTube;

    /// <summary>Crateria: Forgotten Highway Kago Room (Room 0x51A548), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ForgottenHighwayKagos => CrateriaRoomEnemyPopulationDefinitions.ForgottenHighwayKagos;

    /// <summary>Crateria: Elevator To Blue Brinstar (Room 0x52A741), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ElevatorToBlueBrinstar => CrateriaRoomEnemyPopulationDefinitions.ElevatorToBlueBrinstar;

    /// <summary>Crateria: Forgotten Highway Elevator (Room 0x51B21E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ForgottenHighwayElevator => CrateriaRoomEnemyPopulationDefinitions.ForgottenHighwayElevator;

    /// <summary>Crateria: Flyway (Room 0x515DD5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PreMapFlyway => CrateriaRoomEnemyPopulationDefinitions.PreMapFlyway;

    /// <summary>Crateria: Lower Mushrooms (Room 0x533621), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerMushrooms => CrateriaRoomEnemyPopulationDefinitions.LowerMushrooms;

    /// <summary>Crateria: Landing Site (Room 0x51AA73), state: WhenZebesTimebombSet.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LandingSiteWhenZebesTimebombSet => CrateriaRoomEnemyPopulationDefinitions.LandingSiteWhenZebesTimebombSet;

    /// <summary>Crateria: Parlor And Alcatraz (Room 0x5437D6), state: WhenZebesTimebombSet.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ParlorWhenZebesTimebombSet => CrateriaRoomEnemyPopulationDefinitions.ParlorWhenZebesTimebombSet;

    /// <summary>Crateria: Bomb Torizo (Room 0x548780), state: WhenZebesTimebombSet.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BombTorizoWhenZebesTimebombSet => CrateriaRoomEnemyPopulationDefinitions.BombTorizoWhenZebesTimebombSet;

    /// <summary>Crateria: Flyway (Room 0x515DD5), state: WhenZebesTimebombSet.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FlywayWhenZebesTimebombSet => CrateriaRoomEnemyPopulationDefinitions.FlywayWhenZebesTimebombSet;

    /// <summary>Crateria: Crater (Room 0x5509B8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrateriaKihunter => CrateriaRoomEnemyPopulationDefinitions.CrateriaKihunter;

    // ===== Brinstar =====
    /// <summary>Brinstar: Brinstar Pre-Map (Room 0x52B540), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BrinstarPreMap => BrinstarRoomEnemyPopulationDefinitions.BrinstarPreMap;

    /// <summary>Brinstar: Green Brinstar Map Room (Room 0x54B96C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarMap => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarMap;

    /// <summary>Brinstar: Green Brinstar Missile Refill Room (Room 0x54C8E9), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarMissileRefill => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarMissileRefill;

    /// <summary>Brinstar: Spore Spawn Kihunters (Room 0x54D646), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SporeSpawnKihunters => BrinstarRoomEnemyPopulationDefinitions.SporeSpawnKihunters;

    /// <summary>Brinstar: Etecoon Super Room (Room 0x54ECDC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EtecoonSuper => BrinstarRoomEnemyPopulationDefinitions.EtecoonSuper;

    /// <summary>Brinstar: Dachora Energy Refill Room (Room 0x558AEA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DachoraEnergyRefill => BrinstarRoomEnemyPopulationDefinitions.DachoraEnergyRefill;

    /// <summary>
    /// The expression-bodied getter reads the region member on every access and caches nothing. It
    /// returns whatever that member holds at the moment of the read.
    /// </summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SporeSpawnFarming => BrinstarRoomEnemyPopulationDefinitions.SporeSpawnFarming;

    /// <summary>Crateria: Statues Room (Room 0x519FE0), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Statues => CrateriaRoomEnemyPopulationDefinitions.Statues;

    /// <summary>Brinstar: Hopper Energy Tank Room (Room 0x54FE0C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition HopperEnergyTank => BrinstarRoomEnemyPopulationDefinitions.HopperEnergyTank;

    /// <summary>Brinstar: Beta Power Bomb Room (Room 0x54E95E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BetaPowerBomb => BrinstarRoomEnemyPopulationDefinitions.BetaPowerBomb;

    /// <summary>Brinstar: Waterway (Room 0x54F87D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WaterwayEnergyTank => BrinstarRoomEnemyPopulationDefinitions.WaterwayEnergyTank;

    /// <summary>Brinstar: Construction Zone (Room 0x554AE8), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ConstructionZoneWhenZebesAwake => BrinstarRoomEnemyPopulationDefinitions.ConstructionZoneWhenZebesAwake;

    /// <summary>Brinstar: Blue Brinstar Energy Tank Room (Room 0x54F55A), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BlueBrinstarEnergyTankWhenZebesAwake => BrinstarRoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankWhenZebesAwake;

    /// <summary>Brinstar: Noob Bridge (Room 0x54DBC8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition NoobBridge => BrinstarRoomEnemyPopulationDefinitions.NoobBridge;

    /// <summary>Brinstar: Morph Ball Room (Room 0x555B31), state: WhenZebesAwake.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MorphBallWhenZebesAwake => BrinstarRoomEnemyPopulationDefinitions.MorphBallWhenZebesAwake;

    /// <summary>Brinstar: Warehouse Save Room (Room 0x556875), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WarehouseSave => BrinstarRoomEnemyPopulationDefinitions.WarehouseSave;

    /// <summary>Brinstar: Morph Ball Room (Room 0x555B31), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MorphBallDefault => BrinstarRoomEnemyPopulationDefinitions.MorphBallDefault;

    /// <summary>Brinstar: Warehouse Zeela Room (Room 0x5572CD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WarehouseZeela => BrinstarRoomEnemyPopulationDefinitions.WarehouseZeela;

    /// <summary>Brinstar: Red Tower (Room 0x55898C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedTower => BrinstarRoomEnemyPopulationDefinitions.RedTower;

    /// <summary>Brinstar: Blue Brinstar Boulders (Room 0x55651C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BlueBrinstarBoulders => BrinstarRoomEnemyPopulationDefinitions.BlueBrinstarBoulders;

    /// <summary>Brinstar: Billy Mays Room (Room 0x54E7E2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BillyMays => BrinstarRoomEnemyPopulationDefinitions.BillyMays;

    /// <summary>Brinstar: Big Pink Save Room (Room 0x559256), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BigPinkSaveRoom => BrinstarRoomEnemyPopulationDefinitions.BigPinkSaveRoom;

    /// <summary>Brinstar: Big Pink (Room 0x55A71D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BigPink => BrinstarRoomEnemyPopulationDefinitions.BigPink;

    /// <summary>Brinstar: Etecoon Save Room (Room 0x54F30D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EtecoonSave => BrinstarRoomEnemyPopulationDefinitions.EtecoonSave;

    /// <summary>Brinstar: Below Spazer (Room 0x54A9A0), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BelowSpazer => BrinstarRoomEnemyPopulationDefinitions.BelowSpazer;

    /// <summary>Brinstar: Green Brinstar Save Room (Room 0x54B588), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarSave => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarSave;

    /// <summary>Brinstar: Spazer (Room 0x54A356), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Spazer => BrinstarRoomEnemyPopulationDefinitions.Spazer;

    /// <summary>Brinstar: Pink Brinstar Power Bomb Room (Room 0x52FC5B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PinkBrinstarPowerBombs => BrinstarRoomEnemyPopulationDefinitions.PinkBrinstarPowerBombs;

    /// <summary>Brinstar: Red Tower Room (Room 0x55A013), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedTowerRefill => BrinstarRoomEnemyPopulationDefinitions.RedTowerRefill;

    /// <summary>
    /// The property name mirrors the region member's name. Renaming either one means editing this
    /// line, or the build fails.
    /// </summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition KraidRefill => BrinstarRoomEnemyPopulationDefinitions.KraidRefill;

    /// <summary>Brinstar: Varia Suit Room (Room 0x54A847), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition VariaSuit => BrinstarRoomEnemyPopulationDefinitions.VariaSuit;

    /// <summary>Brinstar: Red Brinstar Save Room (Room 0x54F671), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedBrinstarSave => BrinstarRoomEnemyPopulationDefinitions.RedBrinstarSave;

    /// <summary>Brinstar: Blue Brinstar Energy Tank Default (Room 0x54F55A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BlueBrinstarEnergyTankDefault => BrinstarRoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankDefault;

    /// <summary>Brinstar: Green Brinstar Fireflea Room (Room 0x54B4BC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarFirefleas => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarFirefleas;

    /// <summary>Brinstar: Green Brinstar Beetom Room (Room 0x54D21E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarBeetoms => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarBeetoms;

    /// <summary>Brinstar: Etecoon Energy Tank Room (Room 0x54ED74), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EtecoonEnergyTank => BrinstarRoomEnemyPopulationDefinitions.EtecoonEnergyTank;

    /// <summary>Brinstar: Pink Brinstar Hopper Farm Room (Room 0x55236C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PinkBrinstarHoppers => BrinstarRoomEnemyPopulationDefinitions.PinkBrinstarHoppers;

    /// <summary>Brinstar: Warehouse Energy Tank Room (Room 0x557934), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WarehouseEnergyTank => BrinstarRoomEnemyPopulationDefinitions.WarehouseEnergyTank;

    /// <summary>Brinstar: Warehouse Entrance (Room 0x5576A3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WarehouseEntrance => BrinstarRoomEnemyPopulationDefinitions.WarehouseEntrance;

    /// <summary>Brinstar: Warehouse Kihunter Room (Room 0x557B5E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WarehouseKihunter => BrinstarRoomEnemyPopulationDefinitions.WarehouseKihunter;

    /// <summary>Brinstar: Green Brinstar Main Shaft (Room 0x558ECD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBrinstarMainShaft => BrinstarRoomEnemyPopulationDefinitions.GreenBrinstarMainShaft;

    /// <summary>Brinstar: Spore Spawn Super Room (Room 0x54DECE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SporeSpawnSuper => BrinstarRoomEnemyPopulationDefinitions.SporeSpawnSuper;

    /// <summary>Brinstar: Early Supers Room (Room 0x548E36), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EarlySupers => BrinstarRoomEnemyPopulationDefinitions.EarlySupers;

    /// <summary>Brinstar: Red Brinstar Fireflea Room (Room 0x559023), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedBrinstarFirefleas => BrinstarRoomEnemyPopulationDefinitions.RedBrinstarFirefleas;

    /// <summary>Brinstar: Construction Zone (Room 0x554AE8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ConstructionZoneDefault => BrinstarRoomEnemyPopulationDefinitions.ConstructionZoneDefault;

    /// <summary>Brinstar: Green Hill Zone (Room 0x557FAC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenHillZone => BrinstarRoomEnemyPopulationDefinitions.GreenHillZone;

    /// <summary>Brinstar: Dachora Room (Room 0x55813F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Dachora => BrinstarRoomEnemyPopulationDefinitions.Dachora;

    /// <summary>Brinstar: Hellway (Room 0x551087), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Hellway => BrinstarRoomEnemyPopulationDefinitions.Hellway;

    /// <summary>Brinstar: First Missile Room (Room 0x52E588), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FirstMissile => BrinstarRoomEnemyPopulationDefinitions.FirstMissile;

    /// <summary>Brinstar: Kraid Room (Room 0x54F191), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Kraid => BrinstarRoomEnemyPopulationDefinitions.Kraid;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BrinstarReserveTank => BrinstarRoomEnemyPopulationDefinitions.BrinstarReserveTank;

    /// <summary>Brinstar: Xray Scope Room (Room 0x54BBDF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition XrayScope => BrinstarRoomEnemyPopulationDefinitions.XrayScope;

    /// <summary>Crateria: Statues Hallway (Room 0x51A39A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition StatuesHallway => CrateriaRoomEnemyPopulationDefinitions.StatuesHallway;

    /// <summary>Brinstar: Alpha Power Bomb Room (Room 0x55947A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AlphaPowerBomb => BrinstarRoomEnemyPopulationDefinitions.AlphaPowerBomb;

    /// <summary>Brinstar: Kraid Eye Door Room (Room 0x5558F4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition KraidEyeDoor => BrinstarRoomEnemyPopulationDefinitions.KraidEyeDoor;

    /// <summary>Brinstar: Caterpillar (Room 0x5562DA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Caterpillar => BrinstarRoomEnemyPopulationDefinitions.Caterpillar;

    /// <summary>Brinstar: Mini Kraid (Room 0x55569F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MiniKraid => BrinstarRoomEnemyPopulationDefinitions.MiniKraid;

    /// <summary>Brinstar: Spore Spawn (Room 0x54D646), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SporeSpawn => BrinstarRoomEnemyPopulationDefinitions.SporeSpawn;

    /// <summary>Brinstar: Skree Boost (Room 0x549BBD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SkreeBoost => BrinstarRoomEnemyPopulationDefinitions.SkreeBoost;

    // ===== Norfair =====
    /// <summary>Norfair: Grapple Tutorial 3 (Room 0x561901), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GrappleTutorial3 => NorfairRoomEnemyPopulationDefinitions.GrappleTutorial3;

    /// <summary>Norfair: Post Crocomire Shaft (Room 0x56512E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomireShaft => NorfairRoomEnemyPopulationDefinitions.PostCrocomireShaft;

    /// <summary>Norfair: Metal Pirates Room (Room 0x566361), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MetalPirates => NorfairRoomEnemyPopulationDefinitions.MetalPirates;

    /// <summary>Norfair: Acid Statue Room (Room 0x564A1D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AcidStatue => NorfairRoomEnemyPopulationDefinitions.AcidStatue;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PurpleFarming => NorfairRoomEnemyPopulationDefinitions.PurpleFarming;

    /// <summary>Norfair: Ice Beam Gate Room (Room 0x5674A5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition IceBeamGate => NorfairRoomEnemyPopulationDefinitions.IceBeamGate;

    /// <summary>Norfair: Spiky Acid Snakes Tunnel (Room 0x565335), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpikyAcidSnakesTunnel => NorfairRoomEnemyPopulationDefinitions.SpikyAcidSnakesTunnel;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedKihunterShaft => NorfairRoomEnemyPopulationDefinitions.RedKihunterShaft;

    /// <summary>Norfair: Fast Ripper Room (Room 0x562FD4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FastRipper => NorfairRoomEnemyPopulationDefinitions.FastRipper;

    /// <summary>Norfair: Wave Beam Room (Room 0x55BDE5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WaveBeam => NorfairRoomEnemyPopulationDefinitions.WaveBeam;

    /// <summary>Norfair: Fast Pillars Setup Room (Room 0x561A4D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FastPillarsSetup => NorfairRoomEnemyPopulationDefinitions.FastPillarsSetup;

    /// <summary>Norfair: Lower Norfair Elevator (Room 0x564593), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairElevator => NorfairRoomEnemyPopulationDefinitions.LowerNorfairElevator;

    /// <summary>Norfair: Lower Norfair Save Room (Room 0x564588), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairSave => NorfairRoomEnemyPopulationDefinitions.LowerNorfairSave;

    /// <summary>Norfair: Upper Norfair Farming Room West (Room 0x565BDC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition UpperNorfairRefill => NorfairRoomEnemyPopulationDefinitions.UpperNorfairRefill;

    /// <summary>Norfair: Norfair Map Room (Room 0x565EE4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition NorfairMap => NorfairRoomEnemyPopulationDefinitions.NorfairMap;

    /// <summary>Norfair: Mickey Mouse Room (Room 0x567A93), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MickeyMouse => NorfairRoomEnemyPopulationDefinitions.MickeyMouse;

    /// <summary>Norfair: Golden Torizo Energy Refill Room (Room 0x5677A7), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GoldenTorizoEnergyRefill => NorfairRoomEnemyPopulationDefinitions.GoldenTorizoEnergyRefill;

    /// <summary>Norfair: Ridley Room (Room 0x56DA08), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Ridley => NorfairRoomEnemyPopulationDefinitions.Ridley;

    /// <summary>Norfair: Post Crocomire Farming Room West (Room 0x5661E2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomirePowerBombs => NorfairRoomEnemyPopulationDefinitions.PostCrocomirePowerBombs;

    /// <summary>Norfair: Ice Beam Room (Room 0x563603), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition IceBeam => NorfairRoomEnemyPopulationDefinitions.IceBeam;

    /// <summary>Norfair: Hi Jump Boots Room (Room 0x565EAA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition HiJumpBoots => NorfairRoomEnemyPopulationDefinitions.HiJumpBoots;

    /// <summary>Norfair: Post Crocomire Save Room (Room 0x5663CF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomireSave => NorfairRoomEnemyPopulationDefinitions.PostCrocomireSave;

    /// <summary>Norfair: Frog Speedway (Room 0x567481), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FrogSpeedway => NorfairRoomEnemyPopulationDefinitions.FrogSpeedway;

    /// <summary>Norfair: Rising Tide (Room 0x564E27), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RisingTide => NorfairRoomEnemyPopulationDefinitions.RisingTide;

    /// <summary>Norfair: Post Crocomire Farming Room East (Room 0x565DC8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomireFarming => NorfairRoomEnemyPopulationDefinitions.PostCrocomireFarming;

    /// <summary>Norfair: Worst Room In The Game (Room 0x5665FA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WorstRoomInTheGame => NorfairRoomEnemyPopulationDefinitions.WorstRoomInTheGame;

    /// <summary>Norfair: Double Chamber Lava Room (Room 0x562D0B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DoubleChamber => NorfairRoomEnemyPopulationDefinitions.DoubleChamber;

    /// <summary>Norfair: Grapple Beam Room (Room 0x55A8B5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GrappleBeam => NorfairRoomEnemyPopulationDefinitions.GrappleBeam;

    /// <summary>Norfair: Red Pirate Shaft (Room 0x567B4E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedPirateShaft => NorfairRoomEnemyPopulationDefinitions.RedPirateShaft;

    /// <summary>Norfair: Crocomire Speedway (Room 0x56A1DF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrocomireSpeedway => NorfairRoomEnemyPopulationDefinitions.CrocomireSpeedway;

    /// <summary>Norfair: Plowerhouse Room (Room 0x56A471), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Plowerhouse => NorfairRoomEnemyPopulationDefinitions.Plowerhouse;

    /// <summary>Norfair: Lower Norfair Fireflea Room (Room 0x562A5B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairFireflea => NorfairRoomEnemyPopulationDefinitions.LowerNorfairFireflea;

    /// <summary>Norfair: Magdollite Tunnel (Room 0x567F81), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MagdolliteTunnel => NorfairRoomEnemyPopulationDefinitions.MagdolliteTunnel;

    /// <summary>Norfair: Lava Dive Room (Room 0x567CFF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LavaDive => NorfairRoomEnemyPopulationDefinitions.LavaDive;

    /// <summary>Norfair: Pillar Room (Room 0x562400), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Pillar => NorfairRoomEnemyPopulationDefinitions.Pillar;

    /// <summary>Norfair: Crocomire Escape (Room 0x566A96), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrocomireEscape => NorfairRoomEnemyPopulationDefinitions.CrocomireEscape;

    /// <summary>Norfair: Lower Norfair Spring Ball Maze Room (Room 0x5684DF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairSpringBallMaze => NorfairRoomEnemyPopulationDefinitions.LowerNorfairSpringBallMaze;

    /// <summary>Norfair: Lower Norfair Escape Power Bombs (Room 0x564AE2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairEscapePowerBombs => NorfairRoomEnemyPopulationDefinitions.LowerNorfairEscapePowerBombs;

    /// <summary>Norfair: Purple Shaft (Room 0x569E8C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PurpleShaft => NorfairRoomEnemyPopulationDefinitions.PurpleShaft;

    /// <summary>Norfair: Ridley Energy Tank Room (Room 0x56CA2E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RidleyEnergyTank => NorfairRoomEnemyPopulationDefinitions.RidleyEnergyTank;

    /// <summary>Norfair: Screw Attack Area Bottom (Room 0x566F7A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ScrewAttack => NorfairRoomEnemyPopulationDefinitions.ScrewAttack;

    /// <summary>Norfair: Green Bubbles Missiles Refill Room (Room 0x569045), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GreenBubblesMissiles => NorfairRoomEnemyPopulationDefinitions.GreenBubblesMissiles;

    /// <summary>Norfair: Amphitheatre (Room 0x56630D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Amphitheatre => NorfairRoomEnemyPopulationDefinitions.Amphitheatre;

    /// <summary>Norfair: Cathedral Entrance (Room 0x561AAB), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CathedralEntrance => NorfairRoomEnemyPopulationDefinitions.CathedralEntrance;

    /// <summary>Norfair: Main Hall (Room 0x562596), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MainHall => NorfairRoomEnemyPopulationDefinitions.MainHall;

    /// <summary>Norfair: Post Crocomire Jump Room (Room 0x565B64), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomireJump => NorfairRoomEnemyPopulationDefinitions.PostCrocomireJump;

    /// <summary>Norfair: Frog Save Room (Room 0x56747E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FrogSave => NorfairRoomEnemyPopulationDefinitions.FrogSave;

    /// <summary>Norfair: Crocomire Save Room (Room 0x56A247), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrocomireSave => NorfairRoomEnemyPopulationDefinitions.CrocomireSave;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrumbleShaft => NorfairRoomEnemyPopulationDefinitions.CrumbleShaft;

    /// <summary>Norfair: Wasteland (Room 0x565640), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Wasteland => NorfairRoomEnemyPopulationDefinitions.Wasteland;

    /// <summary>Norfair: Acid Snakes Tunnel (Room 0x565249), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AcidSnakesTunnel => NorfairRoomEnemyPopulationDefinitions.AcidSnakesTunnel;

    /// <summary>Norfair: Grapple Tutorial 1 (Room 0x55B857), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GrappleTutorial1 => NorfairRoomEnemyPopulationDefinitions.GrappleTutorial1;

    /// <summary>Norfair: Bubble Mountain Save Room (Room 0x55AF6C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BubbleMountainSave => NorfairRoomEnemyPopulationDefinitions.BubbleMountainSave;

    /// <summary>Norfair: Hi Jump Energy Tank Room (Room 0x56578E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition HiJumpEnergyTank => NorfairRoomEnemyPopulationDefinitions.HiJumpEnergyTank;

    /// <summary>Norfair: Bubble Mountain (Room 0x559BFD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BubbleMountain => NorfairRoomEnemyPopulationDefinitions.BubbleMountain;

    /// <summary>Norfair: Ice Beam Acid Room (Room 0x565E22), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition IceBeamAcid => NorfairRoomEnemyPopulationDefinitions.IceBeamAcid;

    /// <summary>Norfair: Ice Beam Tutorial Room (Room 0x561E7A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition IceBeamTutorial => NorfairRoomEnemyPopulationDefinitions.IceBeamTutorial;

    /// <summary>Norfair: Post Crocomire Upper Pillar Missile Room (Room 0x565FF3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PostCrocomireMissile => NorfairRoomEnemyPopulationDefinitions.PostCrocomireMissile;

    /// <summary>Norfair: Cathedral (Room 0x561998), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Cathedral => NorfairRoomEnemyPopulationDefinitions.Cathedral;

    /// <summary>Norfair: Norfair Reserve Tank Room (Room 0x55A7DD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition NorfairReserveTank => NorfairRoomEnemyPopulationDefinitions.NorfairReserveTank;

    /// <summary>Norfair: Grapple Tutorial 2 (Room 0x55B87D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GrappleTutorial2 => NorfairRoomEnemyPopulationDefinitions.GrappleTutorial2;

    /// <summary>Norfair: Ice Beam Snake Room (Room 0x561D3F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition IceBeamSnake => NorfairRoomEnemyPopulationDefinitions.IceBeamSnake;

    /// <summary>Norfair: Golden Torizo's Room (Room 0x567ABA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GoldenTorizo => NorfairRoomEnemyPopulationDefinitions.GoldenTorizo;

    /// <summary>Norfair: Spiky Platforms Tunnel (Room 0x5653BD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpikyPlatformsTunnel => NorfairRoomEnemyPopulationDefinitions.SpikyPlatformsTunnel;

    /// <summary>Norfair: Speed Booster Room (Room 0x568085), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpeedBooster => NorfairRoomEnemyPopulationDefinitions.SpeedBooster;

    /// <summary>Norfair: Lower Norfair Farming Room (Room 0x563171), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairFarming => NorfairRoomEnemyPopulationDefinitions.LowerNorfairFarming;

    /// <summary>Norfair: Single Chamber (Room 0x565408), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SingleChamber => NorfairRoomEnemyPopulationDefinitions.SingleChamber;

    /// <summary>Norfair: Speed Booster Hall (Room 0x567CB8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpeedBoosterHall => NorfairRoomEnemyPopulationDefinitions.SpeedBoosterHall;

    /// <summary>Norfair: Bat Cave (Room 0x561518), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BatCave => NorfairRoomEnemyPopulationDefinitions.BatCave;

    /// <summary>Norfair: Kronic Boost Room (Room 0x5597AC), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition KronicBoost => NorfairRoomEnemyPopulationDefinitions.KronicBoost;

    /// <summary>Norfair: Business Center (Room 0x565949), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BusinessCenter => NorfairRoomEnemyPopulationDefinitions.BusinessCenter;

    /// <summary>Norfair: The Three Musketeers' Room (Room 0x566D9E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ThreeMusketeers => NorfairRoomEnemyPopulationDefinitions.ThreeMusketeers;

    /// <summary>Norfair: Crocomire's Room (Room 0x56A6A2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Crocomire => NorfairRoomEnemyPopulationDefinitions.Crocomire;

    /// <summary>Norfair: Lower Norfair Elevator Save Area (Room 0x564684), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition LowerNorfairElevatorSave => NorfairRoomEnemyPopulationDefinitions.LowerNorfairElevatorSave;

    /// <summary>Norfair: Volcano Room (Room 0x55B642), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Volcano => NorfairRoomEnemyPopulationDefinitions.Volcano;

    /// <summary>Norfair: Upper Norfair Farming Room (Room 0x565A0E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition UpperNorfairFarming => NorfairRoomEnemyPopulationDefinitions.UpperNorfairFarming;

    // ===== Wrecked Ship =====
    /// <summary>Wrecked Ship: Sponge Bath (Room 0x55DF36), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpongeBathWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.SpongeBathWhenAreaBossDead;

    /// <summary>Wrecked Ship: Wrecked Ship Energy Tank Room (Room 0x55EDA2), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEnergyTankWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead;

    /// <summary>Wrecked Ship: Wrecked Ship Main Shaft (Room 0x55FE5D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipMainShaftDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMainShaftDefault;

    /// <summary>Wrecked Ship: Bowling Alley (Room 0x55EDDD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BowlingAlleyDefault => WreckedShipRoomEnemyPopulationDefinitions.BowlingAlleyDefault;

    /// <summary>Wrecked Ship: Attic (Room 0x55F21B), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AtticWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.AtticWhenAreaBossDead;

    /// <summary>Wrecked Ship: Basement (Room 0x55F110), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BasementWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.BasementWhenAreaBossDead;

    /// <summary>Wrecked Ship: Wrecked Ship Map Room (Room 0x55F03F), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipMapWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMapWhenAreaBossDead;

    /// <summary>Wrecked Ship: West Wrecked Ship Super Missile Room (Room 0x55D4A9), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipWestSuperDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipWestSuperDefault;

    /// <summary>Wrecked Ship: Spiky Death Room (Room 0x55D71D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpikyDeathDefault => WreckedShipRoomEnemyPopulationDefinitions.SpikyDeathDefault;

    /// <summary>Wrecked Ship: Sponge Bath (Room 0x55DF36), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpongeBathDefault => WreckedShipRoomEnemyPopulationDefinitions.SpongeBathDefault;

    /// <summary>Wrecked Ship: Wrecked Ship Entrance (Room 0x55EB58), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEntranceWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead;

    /// <summary>Wrecked Ship: Electric Death Room (Room 0x55D48E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ElectricDeathDefault => WreckedShipRoomEnemyPopulationDefinitions.ElectricDeathDefault;

    /// <summary>Wrecked Ship: Bowling Alley (Room 0x55EDDD), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BowlingAlleyWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.BowlingAlleyWhenAreaBossDead;

    /// <summary>Wrecked Ship: Assembly Line (Room 0x55FB68), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AssemblyLineDefault => WreckedShipRoomEnemyPopulationDefinitions.AssemblyLineDefault;

    /// <summary>Wrecked Ship: Phantoon's Room (Room 0x55E3DD), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PhantoonWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.PhantoonWhenAreaBossDead;

    /// <summary>Wrecked Ship: Wrecked Ship Energy Tank Room (Room 0x55EDA2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEnergyTankDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEnergyTankDefault;

    /// <summary>Wrecked Ship: Gravity Suit Room (Room 0x55E4EF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GravitySuitDefault => WreckedShipRoomEnemyPopulationDefinitions.GravitySuitDefault;

    /// <summary>Wrecked Ship: Wrecked Ship Map Room (Room 0x55F03F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipMapDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMapDefault;

    /// <summary>Wrecked Ship: Gravity Suit Room (Room 0x55E4EF), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GravitySuitWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.GravitySuitWhenAreaBossDead;

    /// <summary>Wrecked Ship: Basement (Room 0x55F110), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BasementDefault => WreckedShipRoomEnemyPopulationDefinitions.BasementDefault;

    /// <summary>Wrecked Ship: Wrecked Ship Entrance (Room 0x55EB58), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEntranceDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEntranceDefault;

    /// <summary>Wrecked Ship: Assembly Line (Room 0x55FB68), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AssemblyLineWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.AssemblyLineWhenAreaBossDead;

    /// <summary>Wrecked Ship: Wrecked Ship Save Room (Room 0x55F48E), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipSaveWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipSaveWhenAreaBossDead;

    /// <summary>Wrecked Ship: West Wrecked Ship Super Missile Room (Room 0x55D4A9), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipWestSuperWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead;

    /// <summary>Wrecked Ship: Attic (Room 0x55F21B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AtticDefault => WreckedShipRoomEnemyPopulationDefinitions.AtticDefault;

    /// <summary>Wrecked Ship: East Wrecked Ship Super Missle Room (Room 0x55D548), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEastSuperDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEastSuperDefault;

    /// <summary>Wrecked Ship: Wrecked Ship Save Room (Room 0x55F48E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipSaveDefault => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipSaveDefault;

    /// <summary>Wrecked Ship: Electric Death Room (Room 0x55D48E), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ElectricDeathWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.ElectricDeathWhenAreaBossDead;

    /// <summary>Wrecked Ship: Spiky Death Room (Room 0x55D71D), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpikyDeathWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.SpikyDeathWhenAreaBossDead;

    /// <summary>Wrecked Ship: East Wrecked Ship Super Missle Room (Room 0x55D548), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipEastSuperWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead;

    /// <summary>Wrecked Ship: Phantoon's Room (Room 0x55E3DD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PhantoonDefault => WreckedShipRoomEnemyPopulationDefinitions.PhantoonDefault;

    /// <summary>Wrecked Ship: Wrecked Ship Main Shaft (Room 0x55FE5D), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WreckedShipMainShaftWhenAreaBossDead => WreckedShipRoomEnemyPopulationDefinitions.WreckedShipMainShaftWhenAreaBossDead;

    // ===== Maridia =====
    /// <summary>Maridia: Mt Everest (Room 0x56E6AA), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MtEverest => MaridiaRoomEnemyPopulationDefinitions.MtEverest;

    /// <summary>Maridia: Halfie Climb (Room 0x56E56C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition HalfieClimb => MaridiaRoomEnemyPopulationDefinitions.HalfieClimb;

    /// <summary>Maridia: Watering Hole (Room 0x56F17F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WateringHole => MaridiaRoomEnemyPopulationDefinitions.WateringHole;

    /// <summary>Maridia: Crab Shaft (Room 0x56F2D2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrabShaft => MaridiaRoomEnemyPopulationDefinitions.CrabShaft;

    /// <summary>Maridia: Maridia Elevator (Room 0x56F602), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MaridiaElevator => MaridiaRoomEnemyPopulationDefinitions.MaridiaElevator;

    /// <summary>Maridia: Colosseum (Room 0x56F911), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Colosseum => MaridiaRoomEnemyPopulationDefinitions.Colosseum;

    /// <summary>Maridia: Aqueduct Save Room (Room 0x56E9A5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition AqueductSave => MaridiaRoomEnemyPopulationDefinitions.AqueductSave;

    /// <summary>Maridia: The Precious (Room 0x56ED89), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ThePrecious => MaridiaRoomEnemyPopulationDefinitions.ThePrecious;

    /// <summary>Maridia: Botwoon Energy Tank (Room 0x569C42), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BotwoonEnergyTank => MaridiaRoomEnemyPopulationDefinitions.BotwoonEnergyTank;

    /// <summary>Maridia: Draygon Save Room (Room 0x569E7C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DraygonSave => MaridiaRoomEnemyPopulationDefinitions.DraygonSave;

    /// <summary>Maridia: Sand Pit Room (Room 0x56DBB1), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MaridiaMissileRefill => MaridiaRoomEnemyPopulationDefinitions.MaridiaMissileRefill;

    /// <summary>Maridia: Plasma Beach Quicksand Room (Room 0x56EDF1), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PlasmaBeachQuicksand => MaridiaRoomEnemyPopulationDefinitions.PlasmaBeachQuicksand;

    /// <summary>Maridia: Botwoon Quicksand (Room 0x569AB2), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BotwoonQuicksand => MaridiaRoomEnemyPopulationDefinitions.BotwoonQuicksand;

    /// <summary>Maridia: Shaktool Room (Room 0x56E879), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Shaktool => MaridiaRoomEnemyPopulationDefinitions.Shaktool;

    /// <summary>Maridia: Draygon's Room (Room 0x569779), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DraygonDefault => MaridiaRoomEnemyPopulationDefinitions.DraygonDefault;

    /// <summary>Maridia: Aqueduct (Room 0x56E907), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Aqueduct => MaridiaRoomEnemyPopulationDefinitions.Aqueduct;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RedFish => MaridiaRoomEnemyPopulationDefinitions.RedFish;

    /// <summary>Maridia: Plasma Spark Room (Room 0x56EF4B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Plasma => MaridiaRoomEnemyPopulationDefinitions.Plasma;

    /// <summary>Maridia: Space Jump Room (Room 0x56D2CD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition SpaceJump => MaridiaRoomEnemyPopulationDefinitions.SpaceJump;

    /// <summary>Maridia: Pants Room (Room 0x56D530), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Pants => MaridiaRoomEnemyPopulationDefinitions.Pants;

    /// <summary>Maridia: Glass Tunnel Save Room (Room 0x56C639), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GlassTunnelSave => MaridiaRoomEnemyPopulationDefinitions.GlassTunnelSave;

    /// <summary>Maridia: Glass Tunnel (Room 0x56C402), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition GlassTunnel => MaridiaRoomEnemyPopulationDefinitions.GlassTunnel;

    /// <summary>Maridia: West Tunnel (Room 0x56CDB9), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestTunnel => MaridiaRoomEnemyPopulationDefinitions.WestTunnel;

    /// <summary>Maridia: East Tunnel (Room 0x56DCDF), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastTunnel => MaridiaRoomEnemyPopulationDefinitions.EastTunnel;

    /// <summary>Maridia: Mama Turtle Room (Room 0x56CF80), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MamaTurtle => MaridiaRoomEnemyPopulationDefinitions.MamaTurtle;

    /// <summary>Maridia: Crab Tunnel (Room 0x56D05B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrabTunnel => MaridiaRoomEnemyPopulationDefinitions.CrabTunnel;

    /// <summary>Maridia: Northwest Maridia Bug Room (Room 0x56E46A), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition NorthwestMaridiaBug => MaridiaRoomEnemyPopulationDefinitions.NorthwestMaridiaBug;

    /// <summary>Maridia: Pseudo Plasma Spark Room (Room 0x56D7A4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PseudoPlasmaSpark => MaridiaRoomEnemyPopulationDefinitions.PseudoPlasmaSpark;

    /// <summary>Maridia: West Sand Hall Tunnel (Room 0x56CC4F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestSandHallTunnel => MaridiaRoomEnemyPopulationDefinitions.WestSandHallTunnel;

    /// <summary>Maridia: The Plasma Tutorial Room (Room 0x56EE31), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PlasmaTutorial => MaridiaRoomEnemyPopulationDefinitions.PlasmaTutorial;

    /// <summary>Maridia: Thread the Needle Room (Room 0x56EB55), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ThreadTheNeedle => MaridiaRoomEnemyPopulationDefinitions.ThreadTheNeedle;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition PlasmaSpark => MaridiaRoomEnemyPopulationDefinitions.PlasmaSpark;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Toilet => MaridiaRoomEnemyPopulationDefinitions.Toilet;

    /// <summary>Maridia: West Sand Hall (Room 0x56CE75), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestSandHall => MaridiaRoomEnemyPopulationDefinitions.WestSandHall;

    /// <summary>Maridia: Oasis (Room 0x56CDF8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Oasis => MaridiaRoomEnemyPopulationDefinitions.Oasis;

    /// <summary>Maridia: East Sand Hall (Room 0x56DDE5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastSandHall => MaridiaRoomEnemyPopulationDefinitions.EastSandHall;

    /// <summary>Maridia: West Aqueduct Quicksand Room (Room 0x56E077), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestAqueductQuicksand => MaridiaRoomEnemyPopulationDefinitions.WestAqueductQuicksand;

    /// <summary>Maridia: East Aqueduct Quicksand Room (Room 0x56E0E1), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastAqueductQuicksand => MaridiaRoomEnemyPopulationDefinitions.EastAqueductQuicksand;

    /// <summary>Maridia: Butterfly Room (Room 0x56DF54), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Butterfly => MaridiaRoomEnemyPopulationDefinitions.Butterfly;

    /// <summary>Maridia: Botwoon Hallway (Room 0x569979), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BotwoonHallway => MaridiaRoomEnemyPopulationDefinitions.BotwoonHallway;

    /// <summary>Maridia: East Pants (Room 0x56D92D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastPants => MaridiaRoomEnemyPopulationDefinitions.EastPants;

    /// <summary>Maridia: Spring Ball Room (Room 0x56E0CE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Springball => MaridiaRoomEnemyPopulationDefinitions.Springball;

    /// <summary>Maridia: Below Botwoon Energy Tank (Room 0x56F772), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BelowBotwoonEnergyTank => MaridiaRoomEnemyPopulationDefinitions.BelowBotwoonEnergyTank;

    /// <summary>Maridia: Kassiuz Hi Jump Room (Room 0x56F296), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Kassiuz => MaridiaRoomEnemyPopulationDefinitions.Kassiuz;

    /// <summary>Maridia: Forgotten Highway Save Room (Room 0x56E9BE), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition ForgottenHighwaySave => MaridiaRoomEnemyPopulationDefinitions.ForgottenHighwaySave;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MaridiaEnergyRefill => MaridiaRoomEnemyPopulationDefinitions.MaridiaEnergyRefill;

    /// <summary>Maridia: Maridia Map Room (Room 0x56DA7E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MaridiaMap => MaridiaRoomEnemyPopulationDefinitions.MaridiaMap;

    /// <summary>Maridia: Crab Hole (Room 0x56EC2F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CrabHole => MaridiaRoomEnemyPopulationDefinitions.CrabHole;

    /// <summary>Maridia: Botwoon's Room (Room 0x569DD1), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Botwoon => MaridiaRoomEnemyPopulationDefinitions.Botwoon;

    /// <summary>Maridia: Main Street (Room 0x56DAA0), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MainStreet => MaridiaRoomEnemyPopulationDefinitions.MainStreet;

    /// <summary>Maridia: Bug Sand Hole Room (Room 0x56C486), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BugSandHole => MaridiaRoomEnemyPopulationDefinitions.BugSandHole;

    /// <summary>Maridia: East Sand Hole (Room 0x56C59F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastSandHole => MaridiaRoomEnemyPopulationDefinitions.EastSandHole;

    /// <summary>Maridia: West Sand Hole (Room 0x56C51C), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestSandHole => MaridiaRoomEnemyPopulationDefinitions.WestSandHole;

    /// <summary>Maridia: West Cactus Alley (Room 0x56C9EB), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition WestCactusAlley => MaridiaRoomEnemyPopulationDefinitions.WestCactusAlley;

    /// <summary>Maridia: East Cactus Alley (Room 0x56CA6F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition EastCactusAlley => MaridiaRoomEnemyPopulationDefinitions.EastCactusAlley;

    /// <summary>Maridia: Fish Tank (Room 0x56D8F3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FishTank => MaridiaRoomEnemyPopulationDefinitions.FishTank;

    // ===== Tourian =====
    /// <summary>Tourian: Tourian Escape 4 (Room 0x5E1F31), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianEscape4 => TourianRoomEnemyPopulationDefinitions.TourianEscape4;

    /// <summary>Tourian: Mother Brain Save Room (Room 0x5E0B99), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MotherBrainSave => TourianRoomEnemyPopulationDefinitions.MotherBrainSave;

    /// <summary>Tourian: Metroids 1 (Room 0x5E0408), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids1Default => TourianRoomEnemyPopulationDefinitions.Metroids1Default;

    /// <summary>Tourian: Dust Torizo (Room 0x5E1B39), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DustTorizo => TourianRoomEnemyPopulationDefinitions.DustTorizo;

    /// <summary>Tourian: Big Boy Room (Room 0x5E1854), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BigBoy => TourianRoomEnemyPopulationDefinitions.BigBoy;

    /// <summary>Tourian: Mother Brain Before Defeat (Room 0x5E224D), state: BeforeDefeat.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MotherBrainBeforeDefeat => TourianRoomEnemyPopulationDefinitions.MotherBrainBeforeDefeat;

    /// <summary>Tourian: Tourian Eye Door Room (Room 0x5E03F8), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianEyeDoor => TourianRoomEnemyPopulationDefinitions.TourianEyeDoor;

    /// <summary>Tourian: Blue Hopper Room (Room 0x5E108D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition BlueHopper => TourianRoomEnemyPopulationDefinitions.BlueHopper;

    /// <summary>Tourian: Tourian Escape 1 Room (Room 0x5E293F), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianEscape1 => TourianRoomEnemyPopulationDefinitions.TourianEscape1;

    /// <summary>Tourian: Tourian First Room (Room 0x5E0247), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianFirst => TourianRoomEnemyPopulationDefinitions.TourianFirst;

    /// <summary>Tourian: Metroids 2 (Room 0x5E042D), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids2Default => TourianRoomEnemyPopulationDefinitions.Metroids2Default;

    /// <summary>Tourian: Metroids 4 (Room 0x5E06B3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids4Default => TourianRoomEnemyPopulationDefinitions.Metroids4Default;

    /// <summary>Tourian: Metroids 1 (Room 0x5E0408), state: WhenFirstMetroidHallCleared.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids1WhenFirstMetroidHallCleared => TourianRoomEnemyPopulationDefinitions.Metroids1WhenFirstMetroidHallCleared;

    /// <summary>Tourian: Metroids 2 (Room 0x5E042D), state: WhenFirstMetroidShaftCleared.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids2WhenFirstMetroidShaftCleared => TourianRoomEnemyPopulationDefinitions.Metroids2WhenFirstMetroidShaftCleared;

    /// <summary>Tourian: Tourian Escape 2 (Room 0x5E2459), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianEscape2 => TourianRoomEnemyPopulationDefinitions.TourianEscape2;

    /// <summary>Tourian: Metroids 3 (Room 0x5E05C5), state: WhenSecondMetroidHallCleared.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids3WhenSecondMetroidHallCleared => TourianRoomEnemyPopulationDefinitions.Metroids3WhenSecondMetroidHallCleared;

    /// <summary>Tourian: Metroids 4 (Room 0x5E06B3), state: WhenSecondMetroidShaftCleared.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids4WhenSecondMetroidShaftCleared => TourianRoomEnemyPopulationDefinitions.Metroids4WhenSecondMetroidShaftCleared;

    /// <summary>Tourian: Tourian Escape 3 Room (Room 0x5E25FB), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianEscape3 => TourianRoomEnemyPopulationDefinitions.TourianEscape3;

    /// <summary>Tourian: Seaweed (Room 0x5E1ED3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Seaweed => TourianRoomEnemyPopulationDefinitions.Seaweed;

    /// <summary>Tourian: Tourian Recharge Room (Room 0x5E0521), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition TourianRecharge => TourianRoomEnemyPopulationDefinitions.TourianRecharge;

    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MotherBrainWhenAreaBossDead => TourianRoomEnemyPopulationDefinitions.MotherBrainWhenAreaBossDead;

    /// <summary>Tourian: Upper Tourian Save Room (Room 0x5E21AD), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition UpperTourianSave => TourianRoomEnemyPopulationDefinitions.UpperTourianSave;

    /// <summary>Tourian: Metroids 3 (Room 0x5E05C5), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition Metroids3Default => TourianRoomEnemyPopulationDefinitions.Metroids3Default;

    /// <summary>Tourian: Rinka Shaft Journal Room (Room 0x5E0A53), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition RinkaShaft => TourianRoomEnemyPopulationDefinitions.RinkaShaft;

    // ===== Ceres =====
    /// <summary>Ceres: Elevator (Room 0x667A2B), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresElevatorDefault => CeresRoomEnemyPopulationDefinitions.CeresElevatorDefault;

    /// <summary>Ceres: Falling Tile Room (Room 0x6673D3), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FallingTileDefault => CeresRoomEnemyPopulationDefinitions.FallingTileDefault;

    /// <summary>Ceres: Magnet Stairs Room (Room 0x66719E), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MagnetStairsDefault => CeresRoomEnemyPopulationDefinitions.MagnetStairsDefault;

    /// <summary>Ceres: Dead Scientist Room (Room 0x666C50), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DeadScientistDefault => CeresRoomEnemyPopulationDefinitions.DeadScientistDefault;

    /// <summary>Ceres: Ceres Ridley Hallway (Room 0x6672E4), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresRidleyHallwayDefault => CeresRoomEnemyPopulationDefinitions.CeresRidleyHallwayDefault;

    /// <summary>Ceres: Ceres Ridley (Room 0x667A06), state: Default.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresRidleyDefault => CeresRoomEnemyPopulationDefinitions.CeresRidleyDefault;

    /// <summary>Ceres: Elevator (Room 0x667A2B), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresElevatorWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.CeresElevatorWhenAreaBossDead;

    /// <summary>Ceres: Falling Tile Room (Room 0x6673D3), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition FallingTileWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.FallingTileWhenAreaBossDead;

    /// <summary>Ceres: Magnet Stairs Room (Room 0x66719E), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition MagnetStairsWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.MagnetStairsWhenAreaBossDead;

    /// <summary>Ceres: Dead Scientist Room (Room 0x666C50), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition DeadScientistWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.DeadScientistWhenAreaBossDead;

    /// <summary>Ceres: Ceres Ridley Hallway (Room 0x6672E4), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresRidleyHallwayWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.CeresRidleyHallwayWhenAreaBossDead;

    /// <summary>Ceres: Ceres Ridley (Room 0x667A06), state: WhenAreaBossDead.</summary>
    public static SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition CeresRidleyWhenAreaBossDead => CeresRoomEnemyPopulationDefinitions.CeresRidleyWhenAreaBossDead;

    /// <summary>
    /// This is a static method on a type with an explicit static constructor, so the constructor
    /// runs before the method body. Definitions is therefore fully built, and Mark has already been
    /// called, before any registry call below.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, this call registers nothing further for this type and returns
        // at once.
        if(!__registry.Begin(typeof(RoomEnemyPopulationDefinitions))){return;}
        // The name is a string literal, not derived from the type. Renaming or moving the class
        // leaves this registered name unchanged. The same literal is repeated separately in the
        // Catalog call below, so a change to one does not carry over to the other.
        __registry.Name(typeof(RoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.RoomEnemyPopulationDefinitions"));
        // The generic argument is the element type of Definitions. If that field's element type
        // changes, this argument has to change with it.
        __registry.Array<SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition>();
        __registry.Array<SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition>();
        // The member name "Definitions" is a literal, so renaming the field does not update it.
        // The lambda reads the static field each time it is invoked rather than holding a copy of
        // the array reference. Since the field is readonly and set in the static constructor,
        // every invocation sees the same array.
        __registry.Catalog(typeof(RoomEnemyPopulationDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.RoomEnemyPopulationDefinitions"), new StateGraphCatalogMember("Definitions",() => Definitions));
    }
    /// <summary>
    /// The runtime runs this once, before the first access to any member of the class, including
    /// the forwarding properties and __StateRegister. If any step throws, later accesses to the
    /// class raise TypeInitializationException for the rest of the process's lifetime.
    /// </summary>
    static RoomEnemyPopulationDefinitions()
    {
        // The list grows as each region is appended, and ToArray then trims it to the exact total.
        // For example, regions supplying 40, 60, 55, 33, 45, 22 and 12 entries give a Definitions
        // length of 267. Crateria would then fill indexes 0 to 39 and Brinstar 40 to 99.
        var __definitions = new System.Collections.Generic.List<SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition>();
        // Reading Lists runs the Crateria class's own static initialization first if it has not
        // run yet. A region class must not read Definitions while it initializes, because during
        // this constructor the field is still null on this thread. AddRange throws
        // ArgumentNullException if Lists is null, which fails this whole constructor.
        __definitions.AddRange(CrateriaRoomEnemyPopulationDefinitions.Lists);
        // Regions are appended in this fixed order, and entries keep each region's own Lists
        // order. Moving a line shifts the index of every later region's entries in Definitions.
        __definitions.AddRange(BrinstarRoomEnemyPopulationDefinitions.Lists);
        // An empty Lists adds nothing and leaves the following regions' indexes unshifted. No
        // duplicate check is made, so an entry listed twice appears twice.
        __definitions.AddRange(NorfairRoomEnemyPopulationDefinitions.Lists);
        __definitions.AddRange(WreckedShipRoomEnemyPopulationDefinitions.Lists);
        __definitions.AddRange(MaridiaRoomEnemyPopulationDefinitions.Lists);
        __definitions.AddRange(TourianRoomEnemyPopulationDefinitions.Lists);
        // Ceres is appended last, so its entries occupy the highest indexes in Definitions.
        __definitions.AddRange(CeresRoomEnemyPopulationDefinitions.Lists);
        // ToArray copies the entries as they stand at this point. Later changes to any region's
        // Lists do not reach Definitions.
        Definitions = __definitions.ToArray();
        // Runs last, so the type is marked only after Definitions holds the full array. An
        // exception in any step above means Mark is never called.
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomEnemyPopulationDefinitions));
    }
}
