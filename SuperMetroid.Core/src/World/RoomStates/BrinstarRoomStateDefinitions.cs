/*
 * Declares the Brinstar room states as sixty static RoomStateSettings values and registers them
 * with a state-graph registry. Each value is assembled from entries owned elsewhere: level data,
 * graphics set, music, FX, enemy and object populations, background scroll modes, scroll regions
 * and an optional library background. __StateRegister is the only method; it names this class and
 * lists every state as a getter in a catalog. Properties that differ by a suffix such as Default,
 * WhenZebesAwake or WhenAreaBossDead share one level and change only a few fields.
 */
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
    /// Registers this class with the given registry in three steps: Begin acts as a gate, then Name
    /// records the class's graph name, then Catalog lists every state under that same name. Nothing
    /// here reads or changes the settings objects; the registry only receives the type, a name and
    /// deferred getters, so calling this method does not by itself build or copy any
    /// RoomStateSettings.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns at once, so neither Name nor Catalog is
        // called for this type on that call; the result depends only on the registry's own Begin,
        // not on any state in this class.
        if (!__registry.Begin(typeof(BrinstarRoomStateDefinitions)))
        {
            // An early return leaves the registry exactly as Begin left it; no partial name or
            // catalog for this class is added.
            return;
        }

        // The string is the namespace followed by the class name, written out as a literal rather
        // than derived from the type, so renaming the class or moving it to another namespace
        // leaves this name unchanged until the literal is edited by hand. The Catalog call below
        // repeats the same literal, and the two must stay identical.
        __registry.Name(typeof(BrinstarRoomStateDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions"));
        // Holds exactly sixty entries in alphabetical order, one per property below, and each
        // entry's string matches its property name and that property's Name argument. Each lambda
        // reads the property only when invoked, so the catalog holds getters rather than captured
        // values. A new property is not listed until a matching entry is added here; a mistyped
        // string would not be caught, because the compiler checks only the lambda body.
        __registry.Catalog(typeof(BrinstarRoomStateDefinitions), new StateGraphName("SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions"), new StateGraphCatalogMember[] { new("AlphaPowerBomb", () => AlphaPowerBomb), new("BelowSpazer", () => BelowSpazer), new("BetaPowerBomb", () => BetaPowerBomb), new("BigPink", () => BigPink), new("BigPinkSaveRoom", () => BigPinkSaveRoom), new("BillyMays", () => BillyMays), new("BlueBrinstarBoulders", () => BlueBrinstarBoulders), new("BlueBrinstarEnergyTankDefault", () => BlueBrinstarEnergyTankDefault), new("BlueBrinstarEnergyTankWhenZebesAwake", () => BlueBrinstarEnergyTankWhenZebesAwake), new("BrinstarPreMap", () => BrinstarPreMap), new("BrinstarReserveTank", () => BrinstarReserveTank), new("Caterpillar", () => Caterpillar), new("ConstructionZoneDefault", () => ConstructionZoneDefault), new("ConstructionZoneWhenZebesAwake", () => ConstructionZoneWhenZebesAwake), new("Dachora", () => Dachora), new("DachoraEnergyRefill", () => DachoraEnergyRefill), new("EarlySupers", () => EarlySupers), new("EtecoonEnergyTank", () => EtecoonEnergyTank), new("EtecoonSave", () => EtecoonSave), new("EtecoonSuper", () => EtecoonSuper), new("FirstMissile", () => FirstMissile), new("GreenBrinstarBeetoms", () => GreenBrinstarBeetoms), new("GreenBrinstarFirefleas", () => GreenBrinstarFirefleas), new("GreenBrinstarMainShaft", () => GreenBrinstarMainShaft), new("GreenBrinstarMap", () => GreenBrinstarMap), new("GreenBrinstarMissileRefill", () => GreenBrinstarMissileRefill), new("GreenBrinstarSave", () => GreenBrinstarSave), new("GreenHillZone", () => GreenHillZone), new("Hellway", () => Hellway), new("HopperEnergyTank", () => HopperEnergyTank), new("KraidDefault", () => KraidDefault), new("KraidEyeDoor", () => KraidEyeDoor), new("KraidRefill", () => KraidRefill), new("KraidWhenAreaBossDead", () => KraidWhenAreaBossDead), new("MiniKraidDefault", () => MiniKraidDefault), new("MiniKraidWhenAreaBossDead", () => MiniKraidWhenAreaBossDead), new("MorphBallDefault", () => MorphBallDefault), new("MorphBallWhenZebesAwake", () => MorphBallWhenZebesAwake), new("NoobBridge", () => NoobBridge), new("PinkBrinstarHoppers", () => PinkBrinstarHoppers), new("PinkBrinstarPowerBombs", () => PinkBrinstarPowerBombs), new("RedBrinstarFirefleas", () => RedBrinstarFirefleas), new("RedBrinstarSave", () => RedBrinstarSave), new("RedTower", () => RedTower), new("RedTowerRefill", () => RedTowerRefill), new("SkreeBoost", () => SkreeBoost), new("Spazer", () => Spazer), new("SporeSpawnDefault", () => SporeSpawnDefault), new("SporeSpawnFarming", () => SporeSpawnFarming), new("SporeSpawnKihunters", () => SporeSpawnKihunters), new("SporeSpawnSuper", () => SporeSpawnSuper), new("SporeSpawnWhenAreaMiniBossDead", () => SporeSpawnWhenAreaMiniBossDead), new("VariaSuit", () => VariaSuit), new("WarehouseEnergyTank", () => WarehouseEnergyTank), new("WarehouseEntrance", () => WarehouseEntrance), new("WarehouseKihunter", () => WarehouseKihunter), new("WarehouseSave", () => WarehouseSave), new("WarehouseZeela", () => WarehouseZeela), new("WaterwayEnergyTank", () => WaterwayEnergyTank), new("XrayScope", () => XrayScope) });
    }

    /// <summary>
    /// Uses the explicit GreenBrinstar music data set with the GreenBrinstar track, as BigPink,
    /// NoobBridge, GreenHillZone and the three Green Brinstar save rooms also do. It is the only
    /// state that follows the foreground on the first scroll axis while parallaxing on the second,
    /// and the only Level-source state in this file that also names a library Background.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMainShaft { get; } = new(
        Name: "GreenBrinstarMainShaft",
        Level: RoomLevelDefinitions.GreenBrinstarMainShaft,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.GreenBrinstarMainShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarMainShaft,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.GreenBrinstarMainShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarMainShaft,
        Background: LibraryBackgroundDefinitions.BrinstarVerticalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Passes a null music data set together with the Elevator track, the same pairing used by
    /// BrinstarReserveTank, XrayScope, AlphaPowerBomb, Spazer, VariaSuit and
    /// SporeSpawnWhenAreaMiniBossDead. Both axes parallax from the 3, 4 rate with a placed
    /// background, and the library background is BrinstarSmallPattern, which ConstructionZone and
    /// FirstMissile reuse.
    /// </summary>
    public static RoomStateSettings SporeSpawnSuper { get; } = new(
        Name: "SporeSpawnSuper",
        Level: RoomLevelDefinitions.SporeSpawnSuper,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.SporeSpawnSuper,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SporeSpawnSuper,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.SporeSpawnSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SporeSpawnSuper,
        Background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music rather than naming a track, and uses the shared OpenWithTopAlignedBottomRow
    /// scroll preset instead of a room-specific scroll entry. BrinstarMediumHorizontalPattern is
    /// used only here, so changing that library entry affects no other Brinstar state.
    /// </summary>
    public static RoomStateSettings BrinstarPreMap { get; } = new(
        Name: "BrinstarPreMap",
        Level: RoomLevelDefinitions.BrinstarPreMap,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BrinstarPreMap,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BrinstarPreMap,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BrinstarPreMap,
        Background: LibraryBackgroundDefinitions.BrinstarMediumHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Music is built from a null data set with PlaysAreaTheme rather than a named track;
    /// RedBrinstarFirefleas, BelowSpazer and WarehouseZeela use the same form.
    /// BrinstarThinHorizontalPattern is shared with PinkBrinstarPowerBombs, WaterwayEnergyTank and
    /// PinkBrinstarHoppers, so editing that background changes all four.
    /// </summary>
    public static RoomStateSettings EarlySupers { get; } = new(
        Name: "EarlySupers",
        Level: RoomLevelDefinitions.EarlySupers,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.EarlySupers,
        EnemyPopulation: RoomEnemyPopulationDefinitions.EarlySupers,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.EarlySupers,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.EarlySupers,
        Background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses a null music data set with the Elevator track and parallax on both axes from a placed
    /// background. BrinstarLargeHorizontalPattern appears nowhere else in this file, while level,
    /// FX, enemies, scroll and objects all come from entries named after this room.
    /// </summary>
    public static RoomStateSettings BrinstarReserveTank { get; } = new(
        Name: "BrinstarReserveTank",
        Level: RoomLevelDefinitions.BrinstarReserveTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.BrinstarReserveTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BrinstarReserveTank,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BrinstarReserveTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BrinstarReserveTank,
        Background: LibraryBackgroundDefinitions.BrinstarLargeHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Takes its level from MapStationRoomDoorOnRight rather than a room-named entry, and is the
    /// only state here using the MapStatues graphics set. Source is passed positionally; it binds
    /// to the same third parameter as the named Source: argument used elsewhere. Background is
    /// null, matching the Level source.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMap { get; } = new(
        Name: "GreenBrinstarMap",
        Level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.MapStatues,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GreenBrinstarMap,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarMap,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarMap,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Follows the foreground on both axes with a Level background source and no library
    /// background, the plainest background setup in this file. Only Fx, EnemyPopulation and
    /// ObjectPopulation are room-specific besides the level; scrolling uses the shared top-aligned
    /// preset, and Source is passed positionally.
    /// </summary>
    public static RoomStateSettings GreenBrinstarFirefleas { get; } = new(
        Name: "GreenBrinstarFirefleas",
        Level: RoomLevelDefinitions.GreenBrinstarFirefleas,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GreenBrinstarFirefleas,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarFirefleas,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarFirefleas,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the YellowRefill graphics set, shared only with KraidRefill; both keep their own level
    /// entries. DachoraEnergyRefill and RedTowerRefill instead share the
    /// EnergyRefillRoomDoorOnRight level with the BlueRefill set. Scroll uses this room's own
    /// entry, not the shared preset.
    /// </summary>
    public static RoomStateSettings GreenBrinstarMissileRefill { get; } = new(
        Name: "GreenBrinstarMissileRefill",
        Level: RoomLevelDefinitions.GreenBrinstarMissileRefill,
        GraphicsSet: RoomGraphicsSet.YellowRefill,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GreenBrinstarMissileRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarMissileRefill,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.GreenBrinstarMissileRefill,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarMissileRefill,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// The only state in this file whose MainBehavior is not None: it selects DachoraShaftCamera.
    /// Every other property, including the refill room next to it, passes RoomMainBehavior.None.
    /// The first axis parallaxes at 3, 4 while the second follows the foreground from a Level
    /// source.
    /// </summary>
    public static RoomStateSettings Dachora { get; } = new(
        Name: "Dachora",
        Level: RoomLevelDefinitions.Dachora,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Dachora,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Dachora,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.Dachora,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.DachoraShaftCamera,
        ObjectPopulation: RoomObjectPopulationDefinitions.Dachora,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Explicitly plays the GreenBrinstar track from the GreenBrinstar data set rather than
    /// inheriting it. BrinstarDarkPattern is used by no other state here, and scrolling comes from
    /// this room's own RoomScrollDefinitions entry.
    /// </summary>
    public static RoomStateSettings BigPink { get; } = new(
        Name: "BigPink",
        Level: RoomLevelDefinitions.BigPink,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.BigPink,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BigPink,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BigPink,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BigPink,
        Background: LibraryBackgroundDefinitions.BrinstarDarkPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the GreenBrinstar track explicitly and scrolls with the shared top-aligned preset.
    /// BrinstarHorizontalGlowPatches is also used by NoobBridge, GreenBrinstarBeetoms,
    /// EtecoonEnergyTank and EtecoonSuper, so those five states change together if that library
    /// background is edited.
    /// </summary>
    public static RoomStateSettings SporeSpawnKihunters { get; } = new(
        Name: "SporeSpawnKihunters",
        Level: RoomLevelDefinitions.SporeSpawnKihunters,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.SporeSpawnKihunters,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SporeSpawnKihunters,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SporeSpawnKihunters,
        Background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Shares every field with SporeSpawnWhenAreaMiniBossDead except Name and Music: here the
    /// MiniBossFight data set plays MiniBossBattle. Its level, FX, enemy and object entries are
    /// named SporeSpawn without a suffix. The two SporeSpawn states are the only ones using the
    /// AllOpen scroll preset; Source is passed positionally.
    /// </summary>
    public static RoomStateSettings SporeSpawnDefault { get; } = new(
        Name: "SporeSpawnDefault",
        Level: RoomLevelDefinitions.SporeSpawn,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.MiniBossFight, RoomMusicTrack.Plays(MusicTrack.MiniBossBattle)),
        Fx: RoomFxDefinitions.SporeSpawn,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SporeSpawn,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.AllOpen,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SporeSpawn,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Matches SporeSpawnDefault field for field except Name and Music, where a null data set plays
    /// the Elevator track. Because it reuses the same level, FX, enemy and object entries, any edit
    /// to those SporeSpawn definitions reaches both states.
    /// </summary>
    public static RoomStateSettings SporeSpawnWhenAreaMiniBossDead { get; } = new(
        Name: "SporeSpawnWhenAreaMiniBossDead",
        Level: RoomLevelDefinitions.SporeSpawn,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.SporeSpawn,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SporeSpawn,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.AllOpen,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SporeSpawn,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music and parallaxes both axes at the 3, 4 rate from a placed background. It keeps
    /// a room-specific scroll entry, unlike PinkBrinstarHoppers, which shares its background
    /// pattern but uses the common top-aligned preset.
    /// </summary>
    public static RoomStateSettings PinkBrinstarPowerBombs { get; } = new(
        Name: "PinkBrinstarPowerBombs",
        Level: RoomLevelDefinitions.PinkBrinstarPowerBombs,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PinkBrinstarPowerBombs,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PinkBrinstarPowerBombs,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.PinkBrinstarPowerBombs,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PinkBrinstarPowerBombs,
        Background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Explicitly plays the GreenBrinstar track and has its own scroll entry.
    /// BrinstarSpheresPattern is used by no other state in this file.
    /// </summary>
    public static RoomStateSettings GreenHillZone { get; } = new(
        Name: "GreenHillZone",
        Level: RoomLevelDefinitions.GreenHillZone,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.GreenHillZone,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenHillZone,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.GreenHillZone,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenHillZone,
        Background: LibraryBackgroundDefinitions.BrinstarSpheresPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// The only state that loads the EmptyCrateria music data set and the BlueBrinstarArrival
    /// track. Compared with MorphBallWhenZebesAwake it shares the level, background scroll modes,
    /// scroll entry and library background, and differs in Music, Fx, EnemyPopulation and
    /// ObjectPopulation.
    /// </summary>
    public static RoomStateSettings MorphBallDefault { get; } = new(
        Name: "MorphBallDefault",
        Level: RoomLevelDefinitions.MorphBall,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.EmptyCrateria, RoomMusicTrack.Plays(MusicTrack.BlueBrinstarArrival)),
        Fx: RoomFxDefinitions.MorphBallDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MorphBallDefault,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.MorphBall,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MorphBallDefault,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Differs from MorphBallDefault in four fields: LowerCrateria data set and track,
    /// BrinstarUntinted FX, and enemy and object populations named with the WhenZebesAwake suffix.
    /// BrinstarUntinted is the FX for all three WhenZebesAwake states, so edits to it reach
    /// ConstructionZone and BlueBrinstarEnergyTank as well.
    /// </summary>
    public static RoomStateSettings MorphBallWhenZebesAwake { get; } = new(
        Name: "MorphBallWhenZebesAwake",
        Level: RoomLevelDefinitions.MorphBall,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: RoomFxDefinitions.BrinstarUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MorphBallWhenZebesAwake,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.MorphBall,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MorphBallWhenZebesAwake,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Paired with ConstructionZoneWhenZebesAwake: both inherit music and share the level, scroll,
    /// object population and BrinstarSmallPattern background. Only Name, Fx and EnemyPopulation
    /// differ; this state uses the ConstructionZoneDefault entries for the latter two.
    /// </summary>
    public static RoomStateSettings ConstructionZoneDefault { get; } = new(
        Name: "ConstructionZoneDefault",
        Level: RoomLevelDefinitions.ConstructionZone,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.ConstructionZoneDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ConstructionZoneDefault,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.ConstructionZone,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ConstructionZone,
        Background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Matches ConstructionZoneDefault except for Name, the BrinstarUntinted FX and the
    /// WhenZebesAwake enemy population. The object population is the unsuffixed ConstructionZone
    /// entry, the same one the default state uses.
    /// </summary>
    public static RoomStateSettings ConstructionZoneWhenZebesAwake { get; } = new(
        Name: "ConstructionZoneWhenZebesAwake",
        Level: RoomLevelDefinitions.ConstructionZone,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BrinstarUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ConstructionZoneWhenZebesAwake,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.ConstructionZone,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ConstructionZone,
        Background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Paired with BlueBrinstarEnergyTankWhenZebesAwake; the two share the level, scroll entry,
    /// unsuffixed object population, inherited music and BrinstarVariedSmallPattern background.
    /// This state takes the Default-suffixed FX and enemy entries.
    /// </summary>
    public static RoomStateSettings BlueBrinstarEnergyTankDefault { get; } = new(
        Name: "BlueBrinstarEnergyTankDefault",
        Level: RoomLevelDefinitions.BlueBrinstarEnergyTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BlueBrinstarEnergyTankDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankDefault,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BlueBrinstarEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BlueBrinstarEnergyTank,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Identical to BlueBrinstarEnergyTankDefault apart from Name, the shared BrinstarUntinted FX
    /// and the WhenZebesAwake enemy population. Object population stays the unsuffixed
    /// BlueBrinstarEnergyTank entry.
    /// </summary>
    public static RoomStateSettings BlueBrinstarEnergyTankWhenZebesAwake { get; } = new(
        Name: "BlueBrinstarEnergyTankWhenZebesAwake",
        Level: RoomLevelDefinitions.BlueBrinstarEnergyTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BrinstarUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BlueBrinstarEnergyTankWhenZebesAwake,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BlueBrinstarEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BlueBrinstarEnergyTank,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Explicitly plays the GreenBrinstar track, scrolls with the shared top-aligned preset and
    /// uses BrinstarHorizontalGlowPatches, the same library background as SporeSpawnKihunters.
    /// </summary>
    public static RoomStateSettings NoobBridge { get; } = new(
        Name: "NoobBridge",
        Level: RoomLevelDefinitions.NoobBridge,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.NoobBridge,
        EnemyPopulation: RoomEnemyPopulationDefinitions.NoobBridge,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.NoobBridge,
        Background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Fixed on both axes with a placed BrinstarHorizontalGlowPatches background, one of six
    /// Fixed/Fixed states alongside EtecoonSuper, FirstMissile, BillyMays and the two Kraid states.
    /// Music is inherited; scrolling uses this room's own entry.
    /// </summary>
    public static RoomStateSettings GreenBrinstarBeetoms { get; } = new(
        Name: "GreenBrinstarBeetoms",
        Level: RoomLevelDefinitions.GreenBrinstarBeetoms,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GreenBrinstarBeetoms,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarBeetoms,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.GreenBrinstarBeetoms,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarBeetoms,
        Background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Parallaxes both axes at 3, 4 over a placed BrinstarHorizontalGlowPatches background, the
    /// same pattern EtecoonSuper shows with both axes fixed. Music is inherited and scroll comes
    /// from a room-specific entry.
    /// </summary>
    public static RoomStateSettings EtecoonEnergyTank { get; } = new(
        Name: "EtecoonEnergyTank",
        Level: RoomLevelDefinitions.EtecoonEnergyTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.EtecoonEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.EtecoonEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.EtecoonEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.EtecoonEnergyTank,
        Background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the same library background as EtecoonEnergyTank but sets both axes to Fixed instead of
    /// parallax, so the same pattern is scrolled differently in the two rooms. Music is inherited.
    /// </summary>
    public static RoomStateSettings EtecoonSuper { get; } = new(
        Name: "EtecoonSuper",
        Level: RoomLevelDefinitions.EtecoonSuper,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.EtecoonSuper,
        EnemyPopulation: RoomEnemyPopulationDefinitions.EtecoonSuper,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.EtecoonSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.EtecoonSuper,
        Background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Shares the EnergyRefillRoomDoorOnRight level and BlueRefill graphics set with
    /// RedTowerRefill; the two also share inherited music, follow/follow Level scroll modes, the
    /// top-aligned scroll preset and a null background. Only Name, Fx, EnemyPopulation and
    /// ObjectPopulation differ between them.
    /// </summary>
    public static RoomStateSettings DachoraEnergyRefill { get; } = new(
        Name: "DachoraEnergyRefill",
        Level: RoomLevelDefinitions.EnergyRefillRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.BlueRefill,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.DachoraEnergyRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.DachoraEnergyRefill,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.DachoraEnergyRefill,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Explicitly plays the GreenBrinstar track. Scroll modes parallax the first axis while the
    /// second follows the foreground with a Level source, the same combination used by Dachora and
    /// the three warehouse states sharing BeaconFlashing.
    /// </summary>
    public static RoomStateSettings SporeSpawnFarming { get; } = new(
        Name: "SporeSpawnFarming",
        Level: RoomLevelDefinitions.SporeSpawnFarming,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.SporeSpawnFarming,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SporeSpawnFarming,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.SporeSpawnFarming,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SporeSpawnFarming,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Parallaxes only the first axis; the second is Fixed over a placed
    /// BrinstarThinHorizontalPattern background. BlueBrinstarBoulders is the only other state with
    /// this Parallax/Fixed pairing.
    /// </summary>
    public static RoomStateSettings WaterwayEnergyTank { get; } = new(
        Name: "WaterwayEnergyTank",
        Level: RoomLevelDefinitions.WaterwayEnergyTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WaterwayEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WaterwayEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WaterwayEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WaterwayEnergyTank,
        Background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Fixed on both axes over a placed BrinstarSmallPattern background with inherited music.
    /// Scroll regions come from the shared OpenWithTopAlignedBottomRow preset rather than a
    /// FirstMissile scroll entry.
    /// </summary>
    public static RoomStateSettings FirstMissile { get; } = new(
        Name: "FirstMissile",
        Level: RoomLevelDefinitions.FirstMissile,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.FirstMissile,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FirstMissile,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.FirstMissile,
        Background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music, parallaxes both axes from a placed BrinstarThinHorizontalPattern background,
    /// and uses the shared top-aligned scroll preset; only level, FX, enemies and objects are
    /// room-specific.
    /// </summary>
    public static RoomStateSettings PinkBrinstarHoppers { get; } = new(
        Name: "PinkBrinstarHoppers",
        Level: RoomLevelDefinitions.PinkBrinstarHoppers,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PinkBrinstarHoppers,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PinkBrinstarHoppers,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PinkBrinstarHoppers,
        Background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Follows the foreground on both axes from a Level source with no library background, inherits
    /// music and uses the shared top-aligned scroll preset.
    /// </summary>
    public static RoomStateSettings HopperEnergyTank { get; } = new(
        Name: "HopperEnergyTank",
        Level: RoomLevelDefinitions.HopperEnergyTank,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.HopperEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.HopperEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.HopperEnergyTank,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Reuses the SaveRoomDoorOnRight level with the SaveStation graphics set, exactly as
    /// GreenBrinstarSave and EtecoonSave do. All three also explicitly play the GreenBrinstar track
    /// and differ from one another only in Name, Fx, EnemyPopulation and ObjectPopulation.
    /// </summary>
    public static RoomStateSettings BigPinkSaveRoom { get; } = new(
        Name: "BigPinkSaveRoom",
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.BigPinkSaveRoom,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BigPinkSaveRoom,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BigPinkSaveRoom,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Parallaxes the first axis and fixes the second over a placed BrinstarVariedSmallPattern
    /// background, matching WaterwayEnergyTank's axis pairing. Music is inherited and scroll uses
    /// the shared preset.
    /// </summary>
    public static RoomStateSettings BlueBrinstarBoulders { get; } = new(
        Name: "BlueBrinstarBoulders",
        Level: RoomLevelDefinitions.BlueBrinstarBoulders,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BlueBrinstarBoulders,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BlueBrinstarBoulders,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BlueBrinstarBoulders,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Fixed on both axes over BrinstarVariedSmallPattern, the background the MorphBall and
    /// BlueBrinstarEnergyTank states also use with parallax instead. Music is inherited and scroll
    /// uses the shared top-aligned preset.
    /// </summary>
    public static RoomStateSettings BillyMays { get; } = new(
        Name: "BillyMays",
        Level: RoomLevelDefinitions.BillyMays,
        GraphicsSet: RoomGraphicsSet.GreenBlueBrinstar,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BillyMays,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BillyMays,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BillyMays,
        Background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// One of three states built on the SaveRoomDoorOnRight level with SaveStation graphics and
    /// explicit GreenBrinstar music; only its FX, enemy and object entries are specific to it.
    /// </summary>
    public static RoomStateSettings GreenBrinstarSave { get; } = new(
        Name: "GreenBrinstarSave",
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.GreenBrinstarSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarSave,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBrinstarSave,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Same level, graphics set, music, scroll modes and scroll preset as GreenBrinstarSave and
    /// BigPinkSaveRoom; the room-specific parts are its Fx, EnemyPopulation and ObjectPopulation
    /// entries.
    /// </summary>
    public static RoomStateSettings EtecoonSave { get; } = new(
        Name: "EtecoonSave",
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.GreenBrinstar, RoomMusicTrack.Plays(MusicTrack.GreenBrinstar)),
        Fx: RoomFxDefinitions.EtecoonSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.EtecoonSave,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.EtecoonSave,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the RedBrinstarKraid graphics set, like the Red Brinstar, warehouse and Mini Kraid
    /// states, and explicitly plays the RedBrinstar track from the RedBrinstar data set, as
    /// Caterpillar, WarehouseKihunter and both SaveRoomDoorOnLeft save states also do.
    /// BrinstarWideVerticalTowerBrick is used only here.
    /// </summary>
    public static RoomStateSettings RedTower { get; } = new(
        Name: "RedTower",
        Level: RoomLevelDefinitions.RedTower,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        Fx: RoomFxDefinitions.RedTower,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedTower,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.RedTower,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedTower,
        Background: LibraryBackgroundDefinitions.BrinstarWideVerticalTowerBrick,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Music uses a null data set with PlaysAreaTheme, like EarlySupers, BelowSpazer and
    /// WarehouseZeela. Both axes follow the foreground from a Level source, and scrolling comes
    /// from a room-specific entry.
    /// </summary>
    public static RoomStateSettings RedBrinstarFirefleas { get; } = new(
        Name: "RedBrinstarFirefleas",
        Level: RoomLevelDefinitions.RedBrinstarFirefleas,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.RedBrinstarFirefleas,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedBrinstarFirefleas,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.RedBrinstarFirefleas,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedBrinstarFirefleas,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Elevator track from a null data set. BrinstarMechanicalRoomSpikeFloor is used only
    /// here; WarehouseEntrance uses the separate BrinstarMechanicalRoom entry. Scroll regions come
    /// from the shared top-aligned preset.
    /// </summary>
    public static RoomStateSettings XrayScope { get; } = new(
        Name: "XrayScope",
        Level: RoomLevelDefinitions.XrayScope,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.XrayScope,
        EnemyPopulation: RoomEnemyPopulationDefinitions.XrayScope,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.XrayScope,
        Background: LibraryBackgroundDefinitions.BrinstarMechanicalRoomSpikeFloor,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music and parallaxes both axes over the placed BrinstarVerticalTower background,
    /// which no other state uses. Scroll uses the shared top-aligned preset.
    /// </summary>
    public static RoomStateSettings Hellway { get; } = new(
        Name: "Hellway",
        Level: RoomLevelDefinitions.Hellway,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Hellway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Hellway,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Hellway,
        Background: LibraryBackgroundDefinitions.BrinstarVerticalTower,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Explicitly plays the RedBrinstar track, follows the foreground on both axes from a Level
    /// source with no library background, and keeps its own scroll entry.
    /// </summary>
    public static RoomStateSettings Caterpillar { get; } = new(
        Name: "Caterpillar",
        Level: RoomLevelDefinitions.Caterpillar,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        Fx: RoomFxDefinitions.Caterpillar,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Caterpillar,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.Caterpillar,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Caterpillar,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music and parallaxes both axes over BrinstarNarrowVerticalTowerBrick, shared with
    /// SkreeBoost. MiniKraid uses BrinstarNarrowVerticalTowerBrickVines, a different library entry.
    /// </summary>
    public static RoomStateSettings BetaPowerBomb { get; } = new(
        Name: "BetaPowerBomb",
        Level: RoomLevelDefinitions.BetaPowerBomb,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BetaPowerBomb,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BetaPowerBomb,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BetaPowerBomb,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BetaPowerBomb,
        Background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrick,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Elevator track from a null data set over a placed BrinstarBlueGridBlocks
    /// background, the same background and music form as Spazer; scrolling uses this room's own
    /// entry.
    /// </summary>
    public static RoomStateSettings AlphaPowerBomb { get; } = new(
        Name: "AlphaPowerBomb",
        Level: RoomLevelDefinitions.AlphaPowerBomb,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.AlphaPowerBomb,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AlphaPowerBomb,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.AlphaPowerBomb,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AlphaPowerBomb,
        Background: LibraryBackgroundDefinitions.BrinstarBlueGridBlocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music, scrolls with the shared top-aligned preset and uses
    /// BrinstarNarrowVerticalTowerBrick, as BetaPowerBomb does.
    /// </summary>
    public static RoomStateSettings SkreeBoost { get; } = new(
        Name: "SkreeBoost",
        Level: RoomLevelDefinitions.SkreeBoost,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SkreeBoost,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SkreeBoost,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SkreeBoost,
        Background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrick,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Music uses a null data set with PlaysAreaTheme. BrinstarVerticalBrick appears only here, and
    /// scroll comes from a room-specific entry.
    /// </summary>
    public static RoomStateSettings BelowSpazer { get; } = new(
        Name: "BelowSpazer",
        Level: RoomLevelDefinitions.BelowSpazer,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.BelowSpazer,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BelowSpazer,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BelowSpazer,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BelowSpazer,
        Background: LibraryBackgroundDefinitions.BrinstarVerticalBrick,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Matches AlphaPowerBomb in music form, parallax on both axes and the BrinstarBlueGridBlocks
    /// background; level, FX, enemies, scroll and objects are Spazer-specific.
    /// </summary>
    public static RoomStateSettings Spazer { get; } = new(
        Name: "Spazer",
        Level: RoomLevelDefinitions.Spazer,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.Spazer,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Spazer,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Spazer,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Spazer,
        Background: LibraryBackgroundDefinitions.BrinstarBlueGridBlocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// One of three warehouse states sharing the BeaconFlashing FX, so editing that FX changes
    /// WarehouseZeela, WarehouseEnergyTank and WarehouseKihunter together. Music comes from
    /// PlaysAreaTheme with a null data set, and the first axis parallaxes while the second follows
    /// the foreground.
    /// </summary>
    public static RoomStateSettings WarehouseZeela { get; } = new(
        Name: "WarehouseZeela",
        Level: RoomLevelDefinitions.WarehouseZeela,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.BeaconFlashing,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WarehouseZeela,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.WarehouseZeela,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WarehouseZeela,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Shares BeaconFlashing FX and the Parallax/FollowsForeground Level scroll modes with the
    /// other two warehouse states, but inherits music and uses the shared top-aligned scroll
    /// preset.
    /// </summary>
    public static RoomStateSettings WarehouseEnergyTank { get; } = new(
        Name: "WarehouseEnergyTank",
        Level: RoomLevelDefinitions.WarehouseEnergyTank,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BeaconFlashing,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WarehouseEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WarehouseEnergyTank,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Also uses BeaconFlashing FX and the same scroll modes as the other warehouse states, but
    /// explicitly plays the RedBrinstar track from the RedBrinstar data set and keeps its own
    /// scroll entry.
    /// </summary>
    public static RoomStateSettings WarehouseKihunter { get; } = new(
        Name: "WarehouseKihunter",
        Level: RoomLevelDefinitions.WarehouseKihunter,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        Fx: RoomFxDefinitions.BeaconFlashing,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WarehouseKihunter,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.WarehouseKihunter,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WarehouseKihunter,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Paired with MiniKraidWhenAreaBossDead; both use the KraidAndPhantoonBattles data set and
    /// share every other field except Name and the track. This state plays BossRoomTension, the
    /// same track as KraidDefault.
    /// </summary>
    public static RoomStateSettings MiniKraidDefault { get; } = new(
        Name: "MiniKraidDefault",
        Level: RoomLevelDefinitions.MiniKraid,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        Fx: RoomFxDefinitions.MiniKraid,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MiniKraid,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MiniKraid,
        Background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrickVines,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Differs from MiniKraidDefault only in Name and in playing the Elevator track while keeping
    /// the KraidAndPhantoonBattles data set, unlike the Elevator states that pass a null data set.
    /// </summary>
    public static RoomStateSettings MiniKraidWhenAreaBossDead { get; } = new(
        Name: "MiniKraidWhenAreaBossDead",
        Level: RoomLevelDefinitions.MiniKraid,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.MiniKraid,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MiniKraid,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MiniKraid,
        Background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrickVines,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Inherits music, follows the foreground on both axes from a Level source with no library
    /// background, and has its own scroll entry.
    /// </summary>
    public static RoomStateSettings KraidEyeDoor { get; } = new(
        Name: "KraidEyeDoor",
        Level: RoomLevelDefinitions.KraidEyeDoor,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.KraidEyeDoor,
        EnemyPopulation: RoomEnemyPopulationDefinitions.KraidEyeDoor,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.KraidEyeDoor,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.KraidEyeDoor,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Paired with KraidWhenAreaBossDead; the two are the only states using the Kraid graphics set.
    /// This one plays BossRoomTension from KraidAndPhantoonBattles and shows the KraidAlive
    /// background, fixed on both axes.
    /// </summary>
    public static RoomStateSettings KraidDefault { get; } = new(
        Name: "KraidDefault",
        Level: RoomLevelDefinitions.Kraid,
        GraphicsSet: RoomGraphicsSet.Kraid,
        Music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        Fx: RoomFxDefinitions.Kraid,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Kraid,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Kraid,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Kraid,
        Background: LibraryBackgroundDefinitions.KraidAlive,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Matches KraidDefault in level, graphics, FX, enemies, scroll modes, scroll and objects, but
    /// inherits music and swaps the background to LibraryBackgroundDefinitions.Cleared.
    /// </summary>
    public static RoomStateSettings KraidWhenAreaBossDead { get; } = new(
        Name: "KraidWhenAreaBossDead",
        Level: RoomLevelDefinitions.Kraid,
        GraphicsSet: RoomGraphicsSet.Kraid,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Kraid,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Kraid,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.Fixed, BackgroundAxisScroll.Fixed, Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Kraid,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Kraid,
        Background: LibraryBackgroundDefinitions.Cleared,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Shares the EnergyRefillRoomDoorOnRight level and BlueRefill graphics with
    /// DachoraEnergyRefill; its FX, enemy and object entries are the only room-specific parts.
    /// </summary>
    public static RoomStateSettings RedTowerRefill { get; } = new(
        Name: "RedTowerRefill",
        Level: RoomLevelDefinitions.EnergyRefillRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.BlueRefill,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.RedTowerRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedTowerRefill,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedTowerRefill,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the YellowRefill graphics set like GreenBrinstarMissileRefill, with its own KraidRefill
    /// level and the shared top-aligned scroll preset.
    /// </summary>
    public static RoomStateSettings KraidRefill { get; } = new(
        Name: "KraidRefill",
        Level: RoomLevelDefinitions.KraidRefill,
        GraphicsSet: RoomGraphicsSet.YellowRefill,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.KraidRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.KraidRefill,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.KraidRefill,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Elevator track but with the RedBrinstar data set rather than a null one, the only
    /// state pairing those two. BrinstarMechanicalRoom is its placed background, parallaxed on both
    /// axes.
    /// </summary>
    public static RoomStateSettings WarehouseEntrance { get; } = new(
        Name: "WarehouseEntrance",
        Level: RoomLevelDefinitions.WarehouseEntrance,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.WarehouseEntrance,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WarehouseEntrance,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)), Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WarehouseEntrance,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WarehouseEntrance,
        Background: LibraryBackgroundDefinitions.BrinstarMechanicalRoom,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Elevator track from a null data set, follows the foreground on both axes from a
    /// Level source, and has no library background.
    /// </summary>
    public static RoomStateSettings VariaSuit { get; } = new(
        Name: "VariaSuit",
        Level: RoomLevelDefinitions.VariaSuit,
        GraphicsSet: RoomGraphicsSet.RedBrinstarKraid,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.VariaSuit,
        EnemyPopulation: RoomEnemyPopulationDefinitions.VariaSuit,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.VariaSuit,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Reuses the SaveRoomDoorOnLeft level with the SaveStation graphics set, exactly as
    /// RedBrinstarSave does, and both explicitly play the RedBrinstar track; they differ only in
    /// Name, Fx, EnemyPopulation and ObjectPopulation.
    /// </summary>
    public static RoomStateSettings WarehouseSave { get; } = new(
        Name: "WarehouseSave",
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        Fx: RoomFxDefinitions.WarehouseSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WarehouseSave,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WarehouseSave,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Same level, graphics, music, scroll modes and scroll preset as WarehouseSave, with its own
    /// FX, enemy and object entries.
    /// </summary>
    public static RoomStateSettings RedBrinstarSave { get; } = new(
        Name: "RedBrinstarSave",
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        Fx: RoomFxDefinitions.RedBrinstarSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedBrinstarSave,
        BackgroundScrollModes: new BackgroundScrollModes(BackgroundAxisScroll.FollowsForeground, BackgroundAxisScroll.FollowsForeground, Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedBrinstarSave,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Static field initializers run in textual order within a file, so this call runs after all
    /// sixty property initializers above it have built their settings. Its bool result is stored
    /// but not read anywhere in this file.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(BrinstarRoomStateDefinitions));
}
