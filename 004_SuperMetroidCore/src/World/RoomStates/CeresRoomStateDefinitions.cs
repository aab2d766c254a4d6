using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;


[StateGraphCatalog]
public static partial class CeresRoomStateDefinitions
{
    /// <summary>
    /// Each room has a pair of states that share the level, scroll definitions, object population
    /// and main behaviour. They differ in graphics set (blue for default, white once the area boss
    /// is dead), fx and enemies. Keep the shared fields in step when editing either state of a
    /// pair. The name string repeats the property name, so rename both together.
    /// </summary>
    public static RoomStateSettings CeresElevatorDefault { get; } = new RoomStateSettings(
        name: "CeresElevatorDefault",
        level: RoomLevelDefinitions.CeresElevator,
        graphics: RoomGraphicsSet.BlueCeresElevator,
        music: new RoomMusic(
            dataSet: MusicDataSet.Ceres,
            track: RoomMusicTrack.Plays(MusicTrack.CeresStation)),
        fx: RoomFxDefinitions.CeresElevator,
        enemies: RoomEnemyPopulationDefinitions.CeresElevatorDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.FollowsForeground,
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.CeresElevatorShaft,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresElevator,
        libraryBackground: LibraryBackgroundDefinitions.Cleared)
    {
        // TurningFloor is set in the object initializer after the constructor runs, not passed as
        // an argument. States that leave it out keep whatever value the constructor gives it.
        TurningFloor = RoomTurningFloor.ElevatorShaft,
    };

    /// <summary>
    /// Music is inherited rather than loaded, so whatever track is already playing carries into
    /// this state. The setup behaviour also seals the elevator door, which the default state's
    /// setup does not.
    /// </summary>
    public static RoomStateSettings CeresElevatorWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "CeresElevatorWhenAreaBossDead",
        level: RoomLevelDefinitions.CeresElevator,
        graphics: RoomGraphicsSet.WhiteCeresElevator,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CeresElevator,
        enemies: RoomEnemyPopulationDefinitions.CeresElevatorWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.FollowsForeground,
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.CeresElevatorShaft,
        setupBehavior: RoomSetupBehavior.SealCeresElevatorDoorAndSpawnHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresElevator,
        libraryBackground: LibraryBackgroundDefinitions.Cleared)
    {
        TurningFloor = RoomTurningFloor.ElevatorShaft,
    };

    /// <summary>
    /// The background x axis scrolls at 3/4 of the foreground, so a 256-pixel horizontal move
    /// shifts it 192 pixels. The y axis is fixed, so the placed backdrop never moves vertically.
    /// </summary>
    public static RoomStateSettings FallingTileDefault { get; } = new RoomStateSettings(
        name: "FallingTileDefault",
        level: RoomLevelDefinitions.FallingTile,
        graphics: RoomGraphicsSet.BlueCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.FallingTileDefault,
        enemies: RoomEnemyPopulationDefinitions.FallingTileDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.FallingTile,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Scrolling, behaviours, objects and backdrop match the default state. Only graphics, fx and
    /// enemies change.
    /// </summary>
    public static RoomStateSettings FallingTileWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "FallingTileWhenAreaBossDead",
        level: RoomLevelDefinitions.FallingTile,
        graphics: RoomGraphicsSet.WhiteCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.FallingTileWhenAreaBossDead,
        enemies: RoomEnemyPopulationDefinitions.FallingTileWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.FallingTile,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Parallax is on the y axis at 1/4, so a 256-pixel vertical move shifts the background 64
    /// pixels. The x axis stays fixed.
    /// </summary>
    public static RoomStateSettings MagnetStairsDefault { get; } = new RoomStateSettings(
        name: "MagnetStairsDefault",
        level: RoomLevelDefinitions.MagnetStairs,
        graphics: RoomGraphicsSet.BlueCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.MagnetStairsDefault,
        enemies: RoomEnemyPopulationDefinitions.MagnetStairsDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.Fixed,
            y: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(1, 4)),
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.MagnetStairs,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// The y parallax here is 3/4, so a 256-pixel vertical move shifts the background 192 pixels.
    /// </summary>
    public static RoomStateSettings MagnetStairsWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "MagnetStairsWhenAreaBossDead",
        level: RoomLevelDefinitions.MagnetStairs,
        graphics: RoomGraphicsSet.WhiteCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.MagnetStairsWhenAreaBossDead,
        enemies: RoomEnemyPopulationDefinitions.MagnetStairsWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.Fixed,
            y: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.MagnetStairs,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// No libraryBackground is passed, so this state takes the constructor's default for it. X
    /// parallax at 3/4 is paired with a y axis that follows the foreground, and the background
    /// comes from the level data rather than a placed backdrop.
    /// </summary>
    public static RoomStateSettings DeadScientistDefault { get; } = new RoomStateSettings(
        name: "DeadScientistDefault",
        level: RoomLevelDefinitions.DeadScientist,
        graphics: RoomGraphicsSet.BlueCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.DeadScientistDefault,
        enemies: RoomEnemyPopulationDefinitions.DeadScientistDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.DeadScientist);

    /// <summary>
    /// This state also omits libraryBackground and uses the same level-sourced, half-parallax
    /// scrolling as the default.
    /// </summary>
    public static RoomStateSettings DeadScientistWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "DeadScientistWhenAreaBossDead",
        level: RoomLevelDefinitions.DeadScientist,
        graphics: RoomGraphicsSet.WhiteCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.DeadScientistWhenAreaBossDead,
        enemies: RoomEnemyPopulationDefinitions.DeadScientistWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.DeadScientist);

    public static RoomStateSettings CeresRidleyHallwayDefault { get; } = new RoomStateSettings(
        name: "CeresRidleyHallwayDefault",
        level: RoomLevelDefinitions.CeresRidleyHallway,
        graphics: RoomGraphicsSet.BlueCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CeresRidleyHallwayDefault,
        enemies: RoomEnemyPopulationDefinitions.CeresRidleyHallwayDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresRidleyHallway,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    public static RoomStateSettings CeresRidleyHallwayWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "CeresRidleyHallwayWhenAreaBossDead",
        level: RoomLevelDefinitions.CeresRidleyHallway,
        graphics: RoomGraphicsSet.WhiteCeres,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CeresRidleyHallwayWhenAreaBossDead,
        enemies: RoomEnemyPopulationDefinitions.CeresRidleyHallwayWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            y: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.None,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresRidleyHallway,
        libraryBackground: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// The battle data set is loaded with the track silenced, so entering this room stops the music
    /// that the neighbouring rooms inherit. Unlike those rooms, its background follows the
    /// foreground on both axes.
    /// </summary>
    public static RoomStateSettings CeresRidleyDefault { get; } = new RoomStateSettings(
        name: "CeresRidleyDefault",
        level: RoomLevelDefinitions.CeresRidley,
        graphics: RoomGraphicsSet.BlueCeresRidley,
        music: new RoomMusic(
            dataSet: MusicDataSet.RidleyAndDraygonBattles,
            track: RoomMusicTrack.Silenced),
        fx: RoomFxDefinitions.CeresRidleyDefault,
        enemies: RoomEnemyPopulationDefinitions.CeresRidleyDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.FollowsForeground,
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.CeresRidleyGetaway,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresRidley)
    {
        TurningFloor = RoomTurningFloor.RidleyGetaway,
    };

    /// <summary>
    /// Music is inherited here instead of loading the battle data set again, so the track already
    /// playing continues.
    /// </summary>
    public static RoomStateSettings CeresRidleyWhenAreaBossDead { get; } = new RoomStateSettings(
        name: "CeresRidleyWhenAreaBossDead",
        level: RoomLevelDefinitions.CeresRidley,
        graphics: RoomGraphicsSet.WhiteCeresRidley,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CeresRidleyWhenAreaBossDead,
        enemies: RoomEnemyPopulationDefinitions.CeresRidleyWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            x: BackgroundAxisScroll.FollowsForeground,
            y: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scrollDefinitions: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        mainBehavior: RoomMainBehavior.CeresRidleyGetaway,
        setupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        objectPopulation: RoomObjectPopulationDefinitions.CeresRidley);
}
