/*
 * Holds one fixed RoomStateSettings value for each Tourian room state and hands those values to a
 * state-graph registry, keyed by property name. Each property pairs a level, graphics set, music,
 * FX, enemy and object populations, background scroll modes, scroll data and behaviours, and
 * several states reuse most of these arguments. __StateRegister registers the type's name, then a
 * catalog of lambdas that read the properties only when invoked. The field at the end calls Mark
 * after every property above it has been initialized. All compiler warnings are turned off from
 * here to the matching restore at the end.
 */
#pragma warning disable
namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Static table of every Tourian room state. Each property is built once by its initializer, and
/// every read returns that same instance.
/// </summary>
public static partial class TourianRoomStateDefinitions
{
    /// <summary>
    /// Adds this type's name and its catalog to the registry. When Begin returns false, neither the
    /// name nor the catalog is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin has to come first. Name and Catalog are reached only after it returns true.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions)))
        {
            // The early return skips both the Name and the Catalog calls, and this method keeps no
            // flag of its own. A later call runs Begin again and registers only if that call
            // returns true. The static properties are unaffected either way, because the catalog
            // lambdas are only built, never invoked, during registration.
            return;
        }

        // The type name is given as a string literal, not derived from the type. Renaming the
        // class or namespace leaves this string unchanged unless it is edited too.
        __registry.Name(typeof(global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions", [
            ]));
        // Catalog keys are the property names, and lookups go by these keys. Each entry holds a
        // lambda, so the property is read only when the lambda is invoked, not while registering.
        // A new state property has to be added here too, or it can't be found by name. Entries are
        // kept in ordinal order of key.
        __registry.Catalog(typeof(global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions", [
            ]), [
            new global::SuperMetroid.Core.StateGraphCatalogMember("BigBoyDefault", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.BigBoyDefault),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BigBoyWhenBabyMetroidEncounterMusicSkipped", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.BigBoyWhenBabyMetroidEncounterMusicSkipped),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BlueHopperDefault", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.BlueHopperDefault),
            new global::SuperMetroid.Core.StateGraphCatalogMember("BlueHopperWhenBabyMetroidEncounterMusicSkipped", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.BlueHopperWhenBabyMetroidEncounterMusicSkipped),
            new global::SuperMetroid.Core.StateGraphCatalogMember("DustTorizoDefault", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.DustTorizoDefault),
            new global::SuperMetroid.Core.StateGraphCatalogMember("DustTorizoWhenBabyMetroidEncounterMusicSkipped", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.DustTorizoWhenBabyMetroidEncounterMusicSkipped),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids1Default", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids1Default),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids1WhenFirstMetroidHallCleared", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids1WhenFirstMetroidHallCleared),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids2Default", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids2Default),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids2WhenFirstMetroidShaftCleared", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids2WhenFirstMetroidShaftCleared),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids3Default", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids3Default),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids3WhenSecondMetroidHallCleared", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids3WhenSecondMetroidHallCleared),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids4Default", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids4Default),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Metroids4WhenSecondMetroidShaftCleared", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Metroids4WhenSecondMetroidShaftCleared),
            new global::SuperMetroid.Core.StateGraphCatalogMember("MotherBrainDefault", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.MotherBrainDefault),
            new global::SuperMetroid.Core.StateGraphCatalogMember("MotherBrainSave", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.MotherBrainSave),
            new global::SuperMetroid.Core.StateGraphCatalogMember("MotherBrainWhenAreaBossDead", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.MotherBrainWhenAreaBossDead),
            new global::SuperMetroid.Core.StateGraphCatalogMember("MotherBrainWhenMotherBrainGlassDestroyed", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.MotherBrainWhenMotherBrainGlassDestroyed),
            new global::SuperMetroid.Core.StateGraphCatalogMember("RinkaShaft", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.RinkaShaft),
            new global::SuperMetroid.Core.StateGraphCatalogMember("Seaweed", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.Seaweed),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianEscape1", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianEscape1),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianEscape2", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianEscape2),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianEscape3", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianEscape3),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianEscape4", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianEscape4),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianEyeDoor", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianEyeDoor),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianFirst", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianFirst),
            new global::SuperMetroid.Core.StateGraphCatalogMember("TourianRecharge", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.TourianRecharge),
            new global::SuperMetroid.Core.StateGraphCatalogMember("UpperTourianSave", () => global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions.UpperTourianSave),
            ]);
    }
    /// <summary>
    /// Entry state of the area. It is the only Placed-background state here whose horizontal axis
    /// is Fixed; all the others use parallax on both axes. It sets the Tourian track explicitly,
    /// and on setup it sets the collected map.
    /// </summary>
    public static RoomStateSettings TourianFirst { get; } =
        new RoomStateSettings("TourianFirst",
            RoomLevelDefinitions.TourianFirst,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianFirst,
            RoomEnemyPopulationDefinitions.TourianFirst,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.Fixed,
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianFirst,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianFirst,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoom,
            SetupBehavior: RoomSetupBehavior.SetCollectedMap
        );

    /// <summary>
    /// The two Metroids1 states share level, FX, scroll, objects and background, and differ only in
    /// enemy population. A change to any shared argument has to be made in both. Music is
    /// Inherited, not set here.
    /// </summary>
    public static RoomStateSettings Metroids1Default { get; } =
        new RoomStateSettings("Metroids1Default",
            RoomLevelDefinitions.Metroids1,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids1,
            RoomEnemyPopulationDefinitions.Metroids1Default,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids1,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids1,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoomLetterbox
        );

    /// <summary>
    /// Same arguments as Metroids1Default except the enemy population, which is the one for a
    /// cleared hall.
    /// </summary>
    public static RoomStateSettings Metroids1WhenFirstMetroidHallCleared { get; } =
        new RoomStateSettings("Metroids1WhenFirstMetroidHallCleared",
            RoomLevelDefinitions.Metroids1,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids1,
            RoomEnemyPopulationDefinitions.Metroids1WhenFirstMetroidHallCleared,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids1,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids1,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoomLetterbox
        );

    /// <summary>
    /// The Metroids2 pair differ only in enemy population. They use the plain TourianMechanicalRoom
    /// background, while Metroids1 and Metroids3 use the letterbox variant.
    /// </summary>
    public static RoomStateSettings Metroids2Default { get; } =
        new RoomStateSettings("Metroids2Default",
            RoomLevelDefinitions.Metroids2,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids2,
            RoomEnemyPopulationDefinitions.Metroids2Default,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids2,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids2,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoom
        );

    /// <summary>
    /// Same arguments as Metroids2Default except the enemy population.
    /// </summary>
    public static RoomStateSettings Metroids2WhenFirstMetroidShaftCleared { get; } =
        new RoomStateSettings("Metroids2WhenFirstMetroidShaftCleared",
            RoomLevelDefinitions.Metroids2,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids2,
            RoomEnemyPopulationDefinitions.Metroids2WhenFirstMetroidShaftCleared,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids2,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids2,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoom
        );

    /// <summary>
    /// The Metroids3 pair differ only in enemy population. Like Metroids1, they inherit music and
    /// use the letterbox background.
    /// </summary>
    public static RoomStateSettings Metroids3Default { get; } =
        new RoomStateSettings("Metroids3Default",
            RoomLevelDefinitions.Metroids3,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids3,
            RoomEnemyPopulationDefinitions.Metroids3Default,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids3,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids3,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoomLetterbox
        );

    /// <summary>
    /// Same arguments as Metroids3Default except the enemy population.
    /// </summary>
    public static RoomStateSettings Metroids3WhenSecondMetroidHallCleared { get; } =
        new RoomStateSettings("Metroids3WhenSecondMetroidHallCleared",
            RoomLevelDefinitions.Metroids3,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids3,
            RoomEnemyPopulationDefinitions.Metroids3WhenSecondMetroidHallCleared,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids3,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids3,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoomLetterbox
        );

    /// <summary>
    /// Unlike the first three Metroids rooms, both Metroids4 states set the Tourian track
    /// explicitly instead of inheriting it. The pair differ only in enemy population.
    /// </summary>
    public static RoomStateSettings Metroids4Default { get; } =
        new RoomStateSettings("Metroids4Default",
            RoomLevelDefinitions.Metroids4,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids4,
            RoomEnemyPopulationDefinitions.Metroids4Default,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids4,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids4,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoom
        );

    /// <summary>
    /// Same arguments as Metroids4Default except the enemy population.
    /// </summary>
    public static RoomStateSettings Metroids4WhenSecondMetroidShaftCleared { get; } =
        new RoomStateSettings("Metroids4WhenSecondMetroidShaftCleared",
            RoomLevelDefinitions.Metroids4,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.Metroids4,
            RoomEnemyPopulationDefinitions.Metroids4WhenSecondMetroidShaftCleared,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Metroids4,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Metroids4,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianMechanicalRoom
        );

    /// <summary>
    /// Plays the baby metroid theme from its own data set. The skipped-music variant below differs
    /// from this state only in music.
    /// </summary>
    public static RoomStateSettings BlueHopperDefault { get; } =
        new RoomStateSettings("BlueHopperDefault",
            RoomLevelDefinitions.BlueHopper,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.BabyMetroidEncounter, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.BabyMetroidTheme)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.BlueHopper,
            RoomEnemyPopulationDefinitions.BlueHopper,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.BlueHopper,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.BlueHopper,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Used when the encounter music has been skipped. It matches BlueHopperDefault in every
    /// argument except music, which is Inherited instead of the baby metroid theme.
    /// </summary>
    public static RoomStateSettings BlueHopperWhenBabyMetroidEncounterMusicSkipped { get; } =
        new RoomStateSettings("BlueHopperWhenShitroidEncounterMusicSkipped",
            RoomLevelDefinitions.BlueHopper,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.BlueHopper,
            RoomEnemyPopulationDefinitions.BlueHopper,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.BlueHopper,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.BlueHopper,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Also plays the baby metroid theme. Its skipped-music variant differs only in music, but
    /// unlike BlueHopper's variant it sets the Tourian track rather than inheriting.
    /// </summary>
    public static RoomStateSettings DustTorizoDefault { get; } =
        new RoomStateSettings("DustTorizoDefault",
            RoomLevelDefinitions.DustTorizo,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.BabyMetroidEncounter, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.BabyMetroidTheme)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.DustTorizo,
            RoomEnemyPopulationDefinitions.DustTorizo,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.DustTorizo,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.DustTorizo,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Sets the Tourian track explicitly. Everything else matches DustTorizoDefault.
    /// </summary>
    public static RoomStateSettings DustTorizoWhenBabyMetroidEncounterMusicSkipped { get; } =
        new RoomStateSettings("DustTorizoWhenShitroidEncounterMusicSkipped",
            RoomLevelDefinitions.DustTorizo,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.DustTorizo,
            RoomEnemyPopulationDefinitions.DustTorizo,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.DustTorizo,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.DustTorizo,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Both BigBoy states pass the same arguments apart from the name string, and both inherit
    /// music. An edit to one reaches the other only if it is copied over.
    /// </summary>
    public static RoomStateSettings BigBoyDefault { get; } =
        new RoomStateSettings("BigBoyDefault",
            RoomLevelDefinitions.BigBoy,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.BigBoy,
            RoomEnemyPopulationDefinitions.BigBoy,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.BigBoy,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.BigBoy,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Same arguments as BigBoyDefault.
    /// </summary>
    public static RoomStateSettings BigBoyWhenBabyMetroidEncounterMusicSkipped { get; } =
        new RoomStateSettings("BigBoyWhenShitroidEncounterMusicSkipped",
            RoomLevelDefinitions.BigBoy,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.BigBoy,
            RoomEnemyPopulationDefinitions.BigBoy,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.BigBoy,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.BigBoy,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Single-state room. It sets the Tourian track explicitly.
    /// </summary>
    public static RoomStateSettings Seaweed { get; } =
        new RoomStateSettings("Seaweed",
            RoomLevelDefinitions.Seaweed,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.Seaweed,
            RoomEnemyPopulationDefinitions.Seaweed,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.Seaweed,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.Seaweed,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Uses the YellowRefill graphics set. The background follows the foreground on both axes and
    /// comes from Level data, so no library background is passed. In this file, every Level-source
    /// state omits that argument and every Placed-source state passes one.
    /// </summary>
    public static RoomStateSettings TourianRecharge { get; } =
        new RoomStateSettings("TourianRecharge",
            RoomLevelDefinitions.TourianRecharge,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.YellowRefill,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianRecharge,
            RoomEnemyPopulationDefinitions.TourianRecharge,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Level),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianRecharge,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianRecharge
        );

    /// <summary>
    /// The Mother Brain room has three states on one level and one scroll definition. Default and
    /// glass-destroyed pass the same arguments apart from the name string, including the
    /// MotherBrainBeforeDefeat population.
    /// </summary>
    public static RoomStateSettings MotherBrainDefault { get; } =
        new RoomStateSettings("MotherBrainDefault",
            RoomLevelDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.MotherBrain,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.MotherBrain,
            RoomEnemyPopulationDefinitions.MotherBrainBeforeDefeat,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.MotherBrain,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomDark
        );

    /// <summary>
    /// Same arguments as MotherBrainDefault. It still uses the pre-defeat enemy population.
    /// </summary>
    public static RoomStateSettings MotherBrainWhenMotherBrainGlassDestroyed { get; } =
        new RoomStateSettings("MotherBrainWhenMotherBrainGlassDestroyed",
            RoomLevelDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.MotherBrain,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.MotherBrain,
            RoomEnemyPopulationDefinitions.MotherBrainBeforeDefeat,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.MotherBrain,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomDark
        );

    /// <summary>
    /// After the boss is dead, the room switches music, FX and enemy population. This is the only
    /// explicit music in the file that passes a track with a null data set.
    /// </summary>
    public static RoomStateSettings MotherBrainWhenAreaBossDead { get; } =
        new RoomStateSettings("MotherBrainWhenAreaBossDead",
            RoomLevelDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.MotherBrain,
            new SuperMetroid.Core.Audio.RoomMusic(null, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Elevator)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.MotherBrainWhenAreaBossDead,
            RoomEnemyPopulationDefinitions.MotherBrainWhenAreaBossDead,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.MotherBrain,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.MotherBrain,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomDark
        );

    /// <summary>
    /// Inherits music and shares the TourianVerticalStructures background with the BlueHopper,
    /// DustTorizo, BigBoy and Seaweed states.
    /// </summary>
    public static RoomStateSettings TourianEyeDoor { get; } =
        new RoomStateSettings("TourianEyeDoor",
            RoomLevelDefinitions.TourianEyeDoor,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianEyeDoor,
            RoomEnemyPopulationDefinitions.TourianEyeDoor,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianEyeDoor,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianEyeDoor,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianVerticalStructures
        );

    /// <summary>
    /// Sets the Tourian track explicitly. Its TourianPipeRoomVerticalSeparation background is also
    /// used by TourianEscape2.
    /// </summary>
    public static RoomStateSettings RinkaShaft { get; } =
        new RoomStateSettings("RinkaShaft",
            RoomLevelDefinitions.RinkaShaft,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.RinkaShaft,
            RoomEnemyPopulationDefinitions.RinkaShaft,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.RinkaShaft,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.RinkaShaft,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomVerticalSeparation
        );

    /// <summary>
    /// Save room built on the shared door-on-right save layout and the SaveStation graphics set.
    /// The background comes from level data, so no library background is passed.
    /// </summary>
    public static RoomStateSettings MotherBrainSave { get; } =
        new RoomStateSettings("MotherBrainSave",
            RoomLevelDefinitions.SaveRoomDoorOnRight,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.SaveStation,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.MotherBrainSave,
            RoomEnemyPopulationDefinitions.MotherBrainSave,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Level),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.MotherBrainSave,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.MotherBrainSave
        );

    /// <summary>
    /// First escape room. It is the only state that sets the Escape track, because Escape2 to
    /// Escape4 inherit music. It is also the only state whose setup sets the Zebes timebomb event.
    /// Setup adds light horizontal shaking, and the main behaviour adds random explosions.
    /// </summary>
    public static RoomStateSettings TourianEscape1 { get; } =
        new RoomStateSettings("TourianEscape1",
            RoomLevelDefinitions.TourianEscape1,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.RidleyAndDraygonBattles, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Escape)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianEscape1,
            RoomEnemyPopulationDefinitions.TourianEscape1,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianEscape1,
            null,
            RoomMainBehavior.RandomEscapeExplosions,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianEscape1,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomLetterbox,
            SetupBehavior: RoomSetupBehavior.SetZebesTimebombEventAndLightHorizontalShaking
        );

    /// <summary>
    /// Second escape room. Setup keeps light horizontal shaking, and the main behaviour shakes the
    /// screen light horizontally and medium diagonally.
    /// </summary>
    public static RoomStateSettings TourianEscape2 { get; } =
        new RoomStateSettings("TourianEscape2",
            RoomLevelDefinitions.TourianEscape2,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianEscape2,
            RoomEnemyPopulationDefinitions.TourianEscape2,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianEscape2,
            null,
            RoomMainBehavior.ShakeScreenLightHorizontalAndMediumDiagonal,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianEscape2,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoomVerticalSeparation,
            SetupBehavior: RoomSetupBehavior.SetLightHorizontalRoomShaking
        );

    /// <summary>
    /// Setup raises horizontal shaking to medium, and the main behaviour goes back to random
    /// explosions as in TourianEscape1. It shares the TourianPipeRoom background with
    /// TourianEscape4.
    /// </summary>
    public static RoomStateSettings TourianEscape3 { get; } =
        new RoomStateSettings("TourianEscape3",
            RoomLevelDefinitions.TourianEscape3,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianEscape3,
            RoomEnemyPopulationDefinitions.TourianEscape3,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianEscape3,
            null,
            RoomMainBehavior.RandomEscapeExplosions,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianEscape3,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoom,
            SetupBehavior: RoomSetupBehavior.SetMediumHorizontalRoomShaking
        );

    /// <summary>
    /// Last escape room. Setup combines medium horizontal shaking with rising acid, and the main
    /// behaviour has the strongest diagonal shake in the sequence.
    /// </summary>
    public static RoomStateSettings TourianEscape4 { get; } =
        new RoomStateSettings("TourianEscape4",
            RoomLevelDefinitions.TourianEscape4,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.Tourian,
            SuperMetroid.Core.Audio.RoomMusic.Inherited,
            SuperMetroid.Core.Fx.RoomFxDefinitions.TourianEscape4,
            RoomEnemyPopulationDefinitions.TourianEscape4,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.Of(3, 4)),
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Placed),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.TourianEscape4,
            null,
            RoomMainBehavior.ShakeScreenMediumHorizontalAndStrongDiagonal,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.TourianEscape4,
            SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianPipeRoom,
            SetupBehavior: RoomSetupBehavior.MediumHorizontalShakingWithRisingAcid
        );

    /// <summary>
    /// Save room built on the shared door-on-left save layout. Like MotherBrainSave, it sets the
    /// Tourian track and takes its background from level data.
    /// </summary>
    public static RoomStateSettings UpperTourianSave { get; } =
        new RoomStateSettings("UpperTourianSave",
            RoomLevelDefinitions.SaveRoomDoorOnLeft,
            SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet.SaveStation,
            new SuperMetroid.Core.Audio.RoomMusic(SuperMetroid.Core.Audio.MusicDataSet.Tourian, SuperMetroid.Core.Audio.RoomMusicTrack.Plays(SuperMetroid.Core.Audio.MusicTrack.Tourian)),
            SuperMetroid.Core.Fx.RoomFxDefinitions.UpperTourianSave,
            RoomEnemyPopulationDefinitions.UpperTourianSave,
            new SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes(
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
                SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource.Level),
            SuperMetroid.Core.Rooms.Scrolling.RoomScrollDefinitions.UpperTourianSave,
            null,
            RoomMainBehavior.None,
            SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPopulationDefinitions.UpperTourianSave
        );

    /// <summary>
    /// Static field initializers run in textual order, and that includes the backing fields of the
    /// auto-properties above. So Mark runs only after every state above has been built. This field
    /// has to stay last: placed above a property, it would mark the type before that property was
    /// set.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.World.RoomStates.TourianRoomStateDefinitions));
}
#pragma warning restore
