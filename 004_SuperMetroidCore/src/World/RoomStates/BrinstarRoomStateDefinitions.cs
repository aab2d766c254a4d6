using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Brinstar room state definitions.
/// </summary>
public static partial class BrinstarRoomStateDefinitions
{
    /// <summary>
    /// Registers this class's name and its catalog of room states with the registry. Begin is
    /// called first, then Name, then Catalog.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method ends before Name and Catalog are called, so nothing
        // is named or cataloged for this type. Whether a repeated registration is skipped depends
        // on Begin's answer.
        if (!__registry.Begin(typeof(BrinstarRoomStateDefinitions)))
        {
            return;
        }

        // The namespace and class name are typed out as a string and passed again to Catalog
        // below. Renaming or moving the class does not change either copy, so both must be edited
        // together.
        __registry.Name(typeof(BrinstarRoomStateDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions"));
        // There is one entry for every state property below, in ordinal alphabetical order. Each
        // lambda reads its property when the lambda is invoked, not when the catalog is
        // registered. Each getter returns the single instance built during type initialization, so
        // every lookup gets that same object. A key must match both its property name and that
        // state's name argument, and the three are kept in step by hand. A new state property is
        // not in the catalog until an entry is added here.
        __registry.Catalog(typeof(BrinstarRoomStateDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions"), new StateGraphCatalogMember[] { new("AlphaPowerBomb", () => AlphaPowerBomb), new("BelowSpazer", () => BelowSpazer), new("BetaPowerBomb", () => BetaPowerBomb), new("BigPink", () => BigPink), new("BigPinkSaveRoom", () => BigPinkSaveRoom), new("BillyMays", () => BillyMays), new("BlueBrinstarBoulders", () => BlueBrinstarBoulders), new("BlueBrinstarEnergyTankDefault", () => BlueBrinstarEnergyTankDefault), new("BlueBrinstarEnergyTankWhenZebesAwake", () => BlueBrinstarEnergyTankWhenZebesAwake), new("BrinstarPreMap", () => BrinstarPreMap), new("BrinstarReserveTank", () => BrinstarReserveTank), new("Caterpillar", () => Caterpillar), new("ConstructionZoneDefault", () => ConstructionZoneDefault), new("ConstructionZoneWhenZebesAwake", () => ConstructionZoneWhenZebesAwake), new("Dachora", () => Dachora), new("DachoraEnergyRefill", () => DachoraEnergyRefill), new("EarlySupers", () => EarlySupers), new("EtecoonEnergyTank", () => EtecoonEnergyTank), new("EtecoonSave", () => EtecoonSave), new("EtecoonSuper", () => EtecoonSuper), new("FirstMissile", () => FirstMissile), new("GreenBrinstarBeetoms", () => GreenBrinstarBeetoms), new("GreenBrinstarFirefleas", () => GreenBrinstarFirefleas), new("GreenBrinstarMainShaft", () => GreenBrinstarMainShaft), new("GreenBrinstarMap", () => GreenBrinstarMap), new("GreenBrinstarMissileRefill", () => GreenBrinstarMissileRefill), new("GreenBrinstarSave", () => GreenBrinstarSave), new("GreenHillZone", () => GreenHillZone), new("Hellway", () => Hellway), new("HopperEnergyTank", () => HopperEnergyTank), new("KraidDefault", () => KraidDefault), new("KraidEyeDoor", () => KraidEyeDoor), new("KraidRefill", () => KraidRefill), new("KraidWhenAreaBossDead", () => KraidWhenAreaBossDead), new("MiniKraidDefault", () => MiniKraidDefault), new("MiniKraidWhenAreaBossDead", () => MiniKraidWhenAreaBossDead), new("MorphBallDefault", () => MorphBallDefault), new("MorphBallWhenZebesAwake", () => MorphBallWhenZebesAwake), new("NoobBridge", () => NoobBridge), new("PinkBrinstarHoppers", () => PinkBrinstarHoppers), new("PinkBrinstarPowerBombs", () => PinkBrinstarPowerBombs), new("RedBrinstarFirefleas", () => RedBrinstarFirefleas), new("RedBrinstarSave", () => RedBrinstarSave), new("RedTower", () => RedTower), new("RedTowerRefill", () => RedTowerRefill), new("SkreeBoost", () => SkreeBoost), new("Spazer", () => Spazer), new("SporeSpawnDefault", () => SporeSpawnDefault), new("SporeSpawnFarming", () => SporeSpawnFarming), new("SporeSpawnKihunters", () => SporeSpawnKihunters), new("SporeSpawnSuper", () => SporeSpawnSuper), new("SporeSpawnWhenAreaMiniBossDead", () => SporeSpawnWhenAreaMiniBossDead), new("VariaSuit", () => VariaSuit), new("WarehouseEnergyTank", () => WarehouseEnergyTank), new("WarehouseEntrance", () => WarehouseEntrance), new("WarehouseKihunter", () => WarehouseKihunter), new("WarehouseSave", () => WarehouseSave), new("WarehouseZeela", () => WarehouseZeela), new("WaterwayEnergyTank", () => WaterwayEnergyTank), new("XrayScope", () => XrayScope) });
    }

    /// <summary>
    /// This is the only state here that takes its background from the level and also names a
    /// library background; every other Level-source state passes null. Its second axis uses 3:4
    /// parallax. As a fraction of foreground movement, 64 units of camera travel would shift the
    /// background 48. Like every state in this class, it has no xray setting and no setup behavior.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMainShaft { get; } = new(
        name: "GreenBrinstarMainShaft",
        level: RoomLevelDefinitions.GreenBrinstarMainShaft,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.GreenBrinstarMainShaft,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarMainShaft,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.GreenBrinstarMainShaft,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarMainShaft,
        background: LibraryBackgroundDefinitions.BrinstarVerticalGlowPatches,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music passes no data set and names the Elevator track. BrinstarReserveTank, XrayScope,
    /// AlphaPowerBomb, Spazer, VariaSuit and SporeSpawnWhenAreaMiniBossDead use the same pairing.
    /// </summary>
    public static RoomStateSettings SporeSpawnSuper { get; } = new(
        name: "SporeSpawnSuper",
        level: RoomLevelDefinitions.SporeSpawnSuper,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.SporeSpawnSuper,
        enemies: RoomEnemyPopulationDefinitions.SporeSpawnSuper,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.SporeSpawnSuper,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SporeSpawnSuper,
        background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music is inherited rather than set. OpenWithTopAlignedBottomRow is the scroll definition
    /// most states here share, so a change to it reaches all of them.
    /// </summary>
    public static RoomStateSettings BrinstarPreMap { get; } = new(
        name: "BrinstarPreMap",
        level: RoomLevelDefinitions.BrinstarPreMap,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BrinstarPreMap,
        enemies: RoomEnemyPopulationDefinitions.BrinstarPreMap,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BrinstarPreMap,
        background: LibraryBackgroundDefinitions.BrinstarMediumHorizontalPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music passes no data set and plays the area theme instead of naming a track.
    /// RedBrinstarFirefleas, BelowSpazer and WarehouseZeela do the same.
    /// </summary>
    public static RoomStateSettings EarlySupers { get; } = new(
        name: "EarlySupers",
        level: RoomLevelDefinitions.EarlySupers,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.EarlySupers,
        enemies: RoomEnemyPopulationDefinitions.EarlySupers,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.EarlySupers,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.EarlySupers,
        background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings BrinstarReserveTank { get; } = new(
        name: "BrinstarReserveTank",
        level: RoomLevelDefinitions.BrinstarReserveTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.BrinstarReserveTank,
        enemies: RoomEnemyPopulationDefinitions.BrinstarReserveTank,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BrinstarReserveTank,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BrinstarReserveTank,
        background: LibraryBackgroundDefinitions.BrinstarLargeHorizontalPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The level is the shared MapStationRoomDoorOnRight layout, not one made for this room. The
    /// fx, enemy and object populations are what tie this state to its room.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMap { get; } = new(
        name: "GreenBrinstarMap",
        level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.MapStatues,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GreenBrinstarMap,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarMap,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarMap,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Both axes follow the foreground, the source is the level and no library background is given;
    /// most states without a placed background use this pairing.
    /// </summary>
    public static RoomStateSettings GreenBrinstarFirefleas { get; } = new(
        name: "GreenBrinstarFirefleas",
        level: RoomLevelDefinitions.GreenBrinstarFirefleas,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GreenBrinstarFirefleas,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarFirefleas,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarFirefleas,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The YellowRefill graphics set is shared with KraidRefill. Unlike the blue refill states,
    /// this one has its own level and its own scroll definition.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMissileRefill { get; } = new(
        name: "GreenBrinstarMissileRefill",
        level: RoomLevelDefinitions.GreenBrinstarMissileRefill,
        graphicsSet: RoomGraphicsSet.YellowRefill,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GreenBrinstarMissileRefill,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarMissileRefill,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.GreenBrinstarMissileRefill,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarMissileRefill,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This is the only state here whose main behavior is not None. The first axis uses 3:4
    /// parallax and the second follows the foreground. The background comes from the level, with no
    /// library background.
    /// </summary>
    public static RoomStateSettings Dachora { get; } = new(
        name: "Dachora",
        level: RoomLevelDefinitions.Dachora,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Dachora,
        enemies: RoomEnemyPopulationDefinitions.Dachora,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.Dachora,
        xray: null,
        main: RoomMainBehavior.DachoraShaftCamera,
        objects: RoomObjectPopulationDefinitions.Dachora,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state sets the GreenBrinstar data set and track itself instead of inheriting them. Its
    /// dark pattern background is placed and scrolls at 3:4 on both axes.
    /// </summary>
    public static RoomStateSettings BigPink { get; } = new(
        name: "BigPink",
        level: RoomLevelDefinitions.BigPink,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.BigPink,
        enemies: RoomEnemyPopulationDefinitions.BigPink,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BigPink,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BigPink,
        background: LibraryBackgroundDefinitions.BrinstarDarkPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music matches BigPink. The horizontal glow patches background is shared with NoobBridge,
    /// GreenBrinstarBeetoms, EtecoonEnergyTank and EtecoonSuper.
    /// </summary>
    public static RoomStateSettings SporeSpawnKihunters { get; } = new(
        name: "SporeSpawnKihunters",
        level: RoomLevelDefinitions.SporeSpawnKihunters,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.SporeSpawnKihunters,
        enemies: RoomEnemyPopulationDefinitions.SporeSpawnKihunters,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SporeSpawnKihunters,
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state shares its level, fx, enemies, objects and scroll definition with
    /// SporeSpawnWhenAreaMiniBossDead, and only the music differs: here the MiniBossFight data set
    /// plays the MiniBossBattle track. These two are the only states that use the AllOpen scroll
    /// definition.
    /// </summary>
    public static RoomStateSettings SporeSpawnDefault { get; } = new(
        name: "SporeSpawnDefault",
        level: RoomLevelDefinitions.SporeSpawn,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.MiniBossFight, RoomMusicTrack.Plays(MusicTrack.MiniBossBattle)),
        fx: RoomFxDefinitions.SporeSpawn,
        enemies: RoomEnemyPopulationDefinitions.SporeSpawn,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.AllOpen,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SporeSpawn,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music is the only field that differs from SporeSpawnDefault. It passes no data set and plays
    /// the Elevator track, while the enemy population stays the same SporeSpawn one.
    /// </summary>
    public static RoomStateSettings SporeSpawnWhenAreaMiniBossDead { get; } = new(
        name: "SporeSpawnWhenAreaMiniBossDead",
        level: RoomLevelDefinitions.SporeSpawn,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.SporeSpawn,
        enemies: RoomEnemyPopulationDefinitions.SporeSpawn,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.AllOpen,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SporeSpawn,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The thin horizontal pattern background is shared with EarlySupers, WaterwayEnergyTank and
    /// PinkBrinstarHoppers.
    /// </summary>
    public static RoomStateSettings PinkBrinstarPowerBombs { get; } = new(
        name: "PinkBrinstarPowerBombs",
        level: RoomLevelDefinitions.PinkBrinstarPowerBombs,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PinkBrinstarPowerBombs,
        enemies: RoomEnemyPopulationDefinitions.PinkBrinstarPowerBombs,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.PinkBrinstarPowerBombs,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.PinkBrinstarPowerBombs,
        background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings GreenHillZone { get; } = new(
        name: "GreenHillZone",
        level: RoomLevelDefinitions.GreenHillZone,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.GreenHillZone,
        enemies: RoomEnemyPopulationDefinitions.GreenHillZone,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.GreenHillZone,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenHillZone,
        background: LibraryBackgroundDefinitions.BrinstarSpheresPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state shares its level, scroll definition and background with MorphBallWhenZebesAwake.
    /// They differ in music, fx, enemies and objects; here the EmptyCrateria data set plays the
    /// BlueBrinstarArrival track.
    /// </summary>
    public static RoomStateSettings MorphBallDefault { get; } = new(
        name: "MorphBallDefault",
        level: RoomLevelDefinitions.MorphBall,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.EmptyCrateria, RoomMusicTrack.Plays(MusicTrack.BlueBrinstarArrival)),
        fx: RoomFxDefinitions.MorphBallDefault,
        enemies: RoomEnemyPopulationDefinitions.MorphBallDefault,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.MorphBall,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.MorphBallDefault,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The LowerCrateria data set plays the LowerCrateria track. BrinstarUntinted fx is shared with
    /// the other WhenZebesAwake states, so a change to that fx reaches all three.
    /// </summary>
    public static RoomStateSettings MorphBallWhenZebesAwake { get; } = new(
        name: "MorphBallWhenZebesAwake",
        level: RoomLevelDefinitions.MorphBall,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        fx: RoomFxDefinitions.BrinstarUntinted,
        enemies: RoomEnemyPopulationDefinitions.MorphBallWhenZebesAwake,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.MorphBall,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.MorphBallWhenZebesAwake,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state and ConstructionZoneWhenZebesAwake differ only in fx and enemies. The level,
    /// object population, scrolling, background and inherited music are the same.
    /// </summary>
    public static RoomStateSettings ConstructionZoneDefault { get; } = new(
        name: "ConstructionZoneDefault",
        level: RoomLevelDefinitions.ConstructionZone,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.ConstructionZoneDefault,
        enemies: RoomEnemyPopulationDefinitions.ConstructionZoneDefault,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.ConstructionZone,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.ConstructionZone,
        background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Only the BrinstarUntinted fx and the enemy population set this state apart from
    /// ConstructionZoneDefault.
    /// </summary>
    public static RoomStateSettings ConstructionZoneWhenZebesAwake { get; } = new(
        name: "ConstructionZoneWhenZebesAwake",
        level: RoomLevelDefinitions.ConstructionZone,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BrinstarUntinted,
        enemies: RoomEnemyPopulationDefinitions.ConstructionZoneWhenZebesAwake,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.ConstructionZone,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.ConstructionZone,
        background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state and BlueBrinstarEnergyTankWhenZebesAwake differ only in fx and enemies; they
    /// share the same object population.
    /// </summary>
    public static RoomStateSettings BlueBrinstarEnergyTankDefault { get; } = new(
        name: "BlueBrinstarEnergyTankDefault",
        level: RoomLevelDefinitions.BlueBrinstarEnergyTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BlueBrinstarEnergyTankDefault,
        enemies: RoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankDefault,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BlueBrinstarEnergyTank,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BlueBrinstarEnergyTank,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Only the BrinstarUntinted fx and the enemy population set this state apart from
    /// BlueBrinstarEnergyTankDefault.
    /// </summary>
    public static RoomStateSettings BlueBrinstarEnergyTankWhenZebesAwake { get; } = new(
        name: "BlueBrinstarEnergyTankWhenZebesAwake",
        level: RoomLevelDefinitions.BlueBrinstarEnergyTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BrinstarUntinted,
        enemies: RoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankWhenZebesAwake,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BlueBrinstarEnergyTank,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BlueBrinstarEnergyTank,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings NoobBridge { get; } = new(
        name: "NoobBridge",
        level: RoomLevelDefinitions.NoobBridge,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.NoobBridge,
        enemies: RoomEnemyPopulationDefinitions.NoobBridge,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.NoobBridge,
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Both axes are Fixed over a placed background. FirstMissile, EtecoonSuper, BillyMays and both
    /// Kraid states use the same pairing.
    /// </summary>
    public static RoomStateSettings GreenBrinstarBeetoms { get; } = new(
        name: "GreenBrinstarBeetoms",
        level: RoomLevelDefinitions.GreenBrinstarBeetoms,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GreenBrinstarBeetoms,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarBeetoms,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.GreenBrinstarBeetoms,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarBeetoms,
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings EtecoonEnergyTank { get; } = new(
        name: "EtecoonEnergyTank",
        level: RoomLevelDefinitions.EtecoonEnergyTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.EtecoonEnergyTank,
        enemies: RoomEnemyPopulationDefinitions.EtecoonEnergyTank,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.EtecoonEnergyTank,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.EtecoonEnergyTank,
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings EtecoonSuper { get; } = new(
        name: "EtecoonSuper",
        level: RoomLevelDefinitions.EtecoonSuper,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.EtecoonSuper,
        enemies: RoomEnemyPopulationDefinitions.EtecoonSuper,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.EtecoonSuper,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.EtecoonSuper,
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The EnergyRefillRoomDoorOnRight level and BlueRefill graphics set are shared with
    /// RedTowerRefill. Only the fx, enemy and object populations keep the two states apart.
    /// </summary>
    public static RoomStateSettings DachoraEnergyRefill { get; } = new(
        name: "DachoraEnergyRefill",
        level: RoomLevelDefinitions.EnergyRefillRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.BlueRefill,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.DachoraEnergyRefill,
        enemies: RoomEnemyPopulationDefinitions.DachoraEnergyRefill,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.DachoraEnergyRefill,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state uses the same scroll pairing as Dachora: 3:4 parallax on the first axis, the
    /// second following the foreground, and a Level source with no library background.
    /// </summary>
    public static RoomStateSettings SporeSpawnFarming { get; } = new(
        name: "SporeSpawnFarming",
        level: RoomLevelDefinitions.SporeSpawnFarming,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.SporeSpawnFarming,
        enemies: RoomEnemyPopulationDefinitions.SporeSpawnFarming,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.SporeSpawnFarming,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SporeSpawnFarming,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state combines 3:4 parallax on the first axis with a Fixed second axis over a placed
    /// background; BlueBrinstarBoulders uses the same pairing.
    /// </summary>
    public static RoomStateSettings WaterwayEnergyTank { get; } = new(
        name: "WaterwayEnergyTank",
        level: RoomLevelDefinitions.WaterwayEnergyTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WaterwayEnergyTank,
        enemies: RoomEnemyPopulationDefinitions.WaterwayEnergyTank,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.WaterwayEnergyTank,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WaterwayEnergyTank,
        background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings FirstMissile { get; } = new(
        name: "FirstMissile",
        level: RoomLevelDefinitions.FirstMissile,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.FirstMissile,
        enemies: RoomEnemyPopulationDefinitions.FirstMissile,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.FirstMissile,
        background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings PinkBrinstarHoppers { get; } = new(
        name: "PinkBrinstarHoppers",
        level: RoomLevelDefinitions.PinkBrinstarHoppers,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PinkBrinstarHoppers,
        enemies: RoomEnemyPopulationDefinitions.PinkBrinstarHoppers,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.PinkBrinstarHoppers,
        background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings HopperEnergyTank { get; } = new(
        name: "HopperEnergyTank",
        level: RoomLevelDefinitions.HopperEnergyTank,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.HopperEnergyTank,
        enemies: RoomEnemyPopulationDefinitions.HopperEnergyTank,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.HopperEnergyTank,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The SaveRoomDoorOnRight level, SaveStation set and explicit GreenBrinstar music are shared
    /// with GreenBrinstarSave and EtecoonSave. The three differ only in fx, enemies and objects.
    /// </summary>
    public static RoomStateSettings BigPinkSaveRoom { get; } = new(
        name: "BigPinkSaveRoom",
        level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.BigPinkSaveRoom,
        enemies: RoomEnemyPopulationDefinitions.BigPinkSaveRoom,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BigPinkSaveRoom,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The scroll pairing matches WaterwayEnergyTank, with the varied small pattern as background.
    /// </summary>
    public static RoomStateSettings BlueBrinstarBoulders { get; } = new(
        name: "BlueBrinstarBoulders",
        level: RoomLevelDefinitions.BlueBrinstarBoulders,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BlueBrinstarBoulders,
        enemies: RoomEnemyPopulationDefinitions.BlueBrinstarBoulders,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BlueBrinstarBoulders,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings BillyMays { get; } = new(
        name: "BillyMays",
        level: RoomLevelDefinitions.BillyMays,
        graphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BillyMays,
        enemies: RoomEnemyPopulationDefinitions.BillyMays,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BillyMays,
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Every field except fx, enemies and objects matches BigPinkSaveRoom.
    /// </summary>
    public static RoomStateSettings GreenBrinstarSave { get; } = new(
        name: "GreenBrinstarSave",
        level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.GreenBrinstarSave,
        enemies: RoomEnemyPopulationDefinitions.GreenBrinstarSave,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.GreenBrinstarSave,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Every field except fx, enemies and objects matches BigPinkSaveRoom.
    /// </summary>
    public static RoomStateSettings EtecoonSave { get; } = new(
        name: "EtecoonSave",
        level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        fx: RoomFxDefinitions.EtecoonSave,
        enemies: RoomEnemyPopulationDefinitions.EtecoonSave,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.EtecoonSave,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This is the first state here to use the RedBrinstarKraid graphics set with RedBrinstar
    /// music, and it has its own scroll definition.
    /// </summary>
    public static RoomStateSettings RedTower { get; } = new(
        name: "RedTower",
        level: RoomLevelDefinitions.RedTower,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        fx: RoomFxDefinitions.RedTower,
        enemies: RoomEnemyPopulationDefinitions.RedTower,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.RedTower,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.RedTower,
        background: LibraryBackgroundDefinitions.BrinstarWideVerticalTowerBrick,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state plays the area theme with no data set, over level-sourced scrolling that follows
    /// the foreground on both axes.
    /// </summary>
    public static RoomStateSettings RedBrinstarFirefleas { get; } = new(
        name: "RedBrinstarFirefleas",
        level: RoomLevelDefinitions.RedBrinstarFirefleas,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.RedBrinstarFirefleas,
        enemies: RoomEnemyPopulationDefinitions.RedBrinstarFirefleas,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.RedBrinstarFirefleas,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.RedBrinstarFirefleas,
        background: null,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings XrayScope { get; } = new(
        name: "XrayScope",
        level: RoomLevelDefinitions.XrayScope,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.XrayScope,
        enemies: RoomEnemyPopulationDefinitions.XrayScope,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.XrayScope,
        background: LibraryBackgroundDefinitions.BrinstarMechanicalRoomSpikeFloor,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings Hellway { get; } = new(
        name: "Hellway",
        level: RoomLevelDefinitions.Hellway,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Hellway,
        enemies: RoomEnemyPopulationDefinitions.Hellway,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.Hellway,
        background: LibraryBackgroundDefinitions.BrinstarVerticalTower,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings Caterpillar { get; } = new(
        name: "Caterpillar",
        level: RoomLevelDefinitions.Caterpillar,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        fx: RoomFxDefinitions.Caterpillar,
        enemies: RoomEnemyPopulationDefinitions.Caterpillar,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.Caterpillar,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.Caterpillar,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The narrow vertical tower brick background is shared with SkreeBoost.
    /// </summary>
    public static RoomStateSettings BetaPowerBomb { get; } = new(
        name: "BetaPowerBomb",
        level: RoomLevelDefinitions.BetaPowerBomb,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BetaPowerBomb,
        enemies: RoomEnemyPopulationDefinitions.BetaPowerBomb,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BetaPowerBomb,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BetaPowerBomb,
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrick,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state plays the Elevator track with no data set. The blue grid blocks background is
    /// shared with Spazer.
    /// </summary>
    public static RoomStateSettings AlphaPowerBomb { get; } = new(
        name: "AlphaPowerBomb",
        level: RoomLevelDefinitions.AlphaPowerBomb,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.AlphaPowerBomb,
        enemies: RoomEnemyPopulationDefinitions.AlphaPowerBomb,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.AlphaPowerBomb,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.AlphaPowerBomb,
        background: LibraryBackgroundDefinitions.BrinstarBlueGridBlocks,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings SkreeBoost { get; } = new(
        name: "SkreeBoost",
        level: RoomLevelDefinitions.SkreeBoost,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SkreeBoost,
        enemies: RoomEnemyPopulationDefinitions.SkreeBoost,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.SkreeBoost,
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrick,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings BelowSpazer { get; } = new(
        name: "BelowSpazer",
        level: RoomLevelDefinitions.BelowSpazer,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.BelowSpazer,
        enemies: RoomEnemyPopulationDefinitions.BelowSpazer,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.BelowSpazer,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.BelowSpazer,
        background: LibraryBackgroundDefinitions.BrinstarVerticalBrick,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings Spazer { get; } = new(
        name: "Spazer",
        level: RoomLevelDefinitions.Spazer,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.Spazer,
        enemies: RoomEnemyPopulationDefinitions.Spazer,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.Spazer,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.Spazer,
        background: LibraryBackgroundDefinitions.BrinstarBlueGridBlocks,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The BeaconFlashing fx is shared with WarehouseEnergyTank and WarehouseKihunter, so a change
    /// to that fx definition shows in all three. The first axis uses 3:4 parallax and the second
    /// follows the foreground, with a Level source and no library background.
    /// </summary>
    public static RoomStateSettings WarehouseZeela { get; } = new(
        name: "WarehouseZeela",
        level: RoomLevelDefinitions.WarehouseZeela,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.BeaconFlashing,
        enemies: RoomEnemyPopulationDefinitions.WarehouseZeela,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.WarehouseZeela,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WarehouseZeela,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music is inherited. The fx and background scrolling match WarehouseZeela.
    /// </summary>
    public static RoomStateSettings WarehouseEnergyTank { get; } = new(
        name: "WarehouseEnergyTank",
        level: RoomLevelDefinitions.WarehouseEnergyTank,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BeaconFlashing,
        enemies: RoomEnemyPopulationDefinitions.WarehouseEnergyTank,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WarehouseEnergyTank,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// RedBrinstar music is set explicitly, while fx and scrolling match the other warehouse
    /// states.
    /// </summary>
    public static RoomStateSettings WarehouseKihunter { get; } = new(
        name: "WarehouseKihunter",
        level: RoomLevelDefinitions.WarehouseKihunter,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        fx: RoomFxDefinitions.BeaconFlashing,
        enemies: RoomEnemyPopulationDefinitions.WarehouseKihunter,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.WarehouseKihunter,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WarehouseKihunter,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state and MiniKraidWhenAreaBossDead differ only in the music track. Both use the
    /// KraidAndPhantoonBattles data set; this one plays BossRoomTension and the other plays
    /// Elevator.
    /// </summary>
    public static RoomStateSettings MiniKraidDefault { get; } = new(
        name: "MiniKraidDefault",
        level: RoomLevelDefinitions.MiniKraid,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        fx: RoomFxDefinitions.MiniKraid,
        enemies: RoomEnemyPopulationDefinitions.MiniKraid,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.MiniKraid,
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrickVines,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Apart from the Elevator track, every field matches MiniKraidDefault, including the enemy and
    /// object populations.
    /// </summary>
    public static RoomStateSettings MiniKraidWhenAreaBossDead { get; } = new(
        name: "MiniKraidWhenAreaBossDead",
        level: RoomLevelDefinitions.MiniKraid,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.MiniKraid,
        enemies: RoomEnemyPopulationDefinitions.MiniKraid,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.MiniKraid,
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrickVines,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings KraidEyeDoor { get; } = new(
        name: "KraidEyeDoor",
        level: RoomLevelDefinitions.KraidEyeDoor,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.KraidEyeDoor,
        enemies: RoomEnemyPopulationDefinitions.KraidEyeDoor,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.KraidEyeDoor,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.KraidEyeDoor,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state shares its level, Kraid graphics set, fx, enemies, objects and fixed scrolling
    /// with KraidWhenAreaBossDead. They differ only in music (explicit BossRoomTension here,
    /// inherited there) and in background (KraidAlive here, Cleared there).
    /// </summary>
    public static RoomStateSettings KraidDefault { get; } = new(
        name: "KraidDefault",
        level: RoomLevelDefinitions.Kraid,
        graphicsSet: RoomGraphicsSet.Kraid,
        music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        fx: RoomFxDefinitions.Kraid,
        enemies: RoomEnemyPopulationDefinitions.Kraid,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.Kraid,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.Kraid,
        background: LibraryBackgroundDefinitions.KraidAlive,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Music is inherited rather than set, and the background switches to Cleared. Every other
    /// field matches KraidDefault.
    /// </summary>
    public static RoomStateSettings KraidWhenAreaBossDead { get; } = new(
        name: "KraidWhenAreaBossDead",
        level: RoomLevelDefinitions.Kraid,
        graphicsSet: RoomGraphicsSet.Kraid,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Kraid,
        enemies: RoomEnemyPopulationDefinitions.Kraid,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.Kraid,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.Kraid,
        background: LibraryBackgroundDefinitions.Cleared,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Every field except fx, enemies and objects matches DachoraEnergyRefill.
    /// </summary>
    public static RoomStateSettings RedTowerRefill { get; } = new(
        name: "RedTowerRefill",
        level: RoomLevelDefinitions.EnergyRefillRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.BlueRefill,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.RedTowerRefill,
        enemies: RoomEnemyPopulationDefinitions.RedTowerRefill,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.RedTowerRefill,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This state uses the YellowRefill set with its own KraidRefill level, not the shared
    /// EnergyRefillRoomDoorOnRight layout.
    /// </summary>
    public static RoomStateSettings KraidRefill { get; } = new(
        name: "KraidRefill",
        level: RoomLevelDefinitions.KraidRefill,
        graphicsSet: RoomGraphicsSet.YellowRefill,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.KraidRefill,
        enemies: RoomEnemyPopulationDefinitions.KraidRefill,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.KraidRefill,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// This is the only state here that pairs the Elevator track with the RedBrinstar data set.
    /// Most Elevator states pass no data set, and MiniKraidWhenAreaBossDead passes
    /// KraidAndPhantoonBattles.
    /// </summary>
    public static RoomStateSettings WarehouseEntrance { get; } = new(
        name: "WarehouseEntrance",
        level: RoomLevelDefinitions.WarehouseEntrance,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.WarehouseEntrance,
        enemies: RoomEnemyPopulationDefinitions.WarehouseEntrance,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), source: RoomBackgroundSource.Placed),
        scrollDefinition: RoomScrollDefinitions.WarehouseEntrance,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WarehouseEntrance,
        background: LibraryBackgroundDefinitions.BrinstarMechanicalRoom,
        setup: RoomSetupBehavior.None);

    public static RoomStateSettings VariaSuit { get; } = new(
        name: "VariaSuit",
        level: RoomLevelDefinitions.VariaSuit,
        graphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.VariaSuit,
        enemies: RoomEnemyPopulationDefinitions.VariaSuit,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.VariaSuit,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// The SaveRoomDoorOnLeft level and explicit RedBrinstar music are shared with RedBrinstarSave.
    /// Only fx, enemies and objects differ.
    /// </summary>
    public static RoomStateSettings WarehouseSave { get; } = new(
        name: "WarehouseSave",
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphicsSet: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        fx: RoomFxDefinitions.WarehouseSave,
        enemies: RoomEnemyPopulationDefinitions.WarehouseSave,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.WarehouseSave,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Every field except fx, enemies and objects matches WarehouseSave.
    /// </summary>
    public static RoomStateSettings RedBrinstarSave { get; } = new(
        name: "RedBrinstarSave",
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphicsSet: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        fx: RoomFxDefinitions.RedBrinstarSave,
        enemies: RoomEnemyPopulationDefinitions.RedBrinstarSave,
        backgroundScroll: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, source: RoomBackgroundSource.Level),
        scrollDefinition: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        main: RoomMainBehavior.None,
        objects: RoomObjectPopulationDefinitions.RedBrinstarSave,
        background: null,
        setup: RoomSetupBehavior.None);

    /// <summary>
    /// Static initializers run in textual order, so as the last initializer this calls Mark only
    /// after every state property above has been built. Moved higher, Mark would run while the
    /// backing fields of later properties are still null. Nothing in this class reads the field's
    /// value; it exists for the call its initializer makes.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(BrinstarRoomStateDefinitions));
}
