/*
 * Holds the fixed settings for the Ceres station rooms as static properties. Each one is built
 * once, when the class is first initialized, and every read then returns that same
 * RoomStateSettings instance. Every room has two entries, a Default state and a WhenAreaBossDead
 * state. A pair shares the level data, scroll definition, main behavior and object population, and
 * differs at least in graphics set (a blue set for Default, a white one for WhenAreaBossDead) and
 * in enemy population. Every entry passes a null X-ray overlay and the OpenWithTopAlignedBottomRow
 * scroll definition, and three states also set TurningFloor after construction.
 */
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
    /// This state and CeresRidleyDefault are the only ones that choose music explicitly; all other
    /// states pass RoomMusic.Inherited. Here it is the Ceres data set playing the CeresStation
    /// track. Both background axes follow the foreground and take the Level source, and the
    /// background definition is Cleared rather than the CeresCapsuleHall image used by the
    /// Placed-source states.
    /// </summary>
    public static RoomStateSettings CeresElevatorDefault { get; } = new RoomStateSettings(
        Name: "CeresElevatorDefault",
        Level: RoomLevelDefinitions.CeresElevator,
        GraphicsSet: RoomGraphicsSet.BlueCeresElevator,
        Music: new RoomMusic(
            DataSet: MusicDataSet.Ceres,
            Track: RoomMusicTrack.Plays(MusicTrack.CeresStation)),
        Fx: RoomFxDefinitions.CeresElevator,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresElevatorDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CeresElevatorShaft,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresElevator,
        Background: LibraryBackgroundDefinitions.Cleared)
    {
        // TurningFloor is not a constructor parameter, so this object initializer assigns it after
        // the constructor has run. States that omit the initializer, such as the FallingTile pair,
        // leave the property at whatever value the type gives it by default.
        TurningFloor = RoomTurningFloor.ElevatorShaft,
    };

    /// <summary>
    /// Matches the Default state except for the white graphics set, inherited music, its own enemy
    /// population and the setup behavior. SealCeresElevatorDoorAndSpawnHaze replaces
    /// SpawnCeresHaze, and no other state here uses a different setup behavior. The TurningFloor
    /// initializer is repeated because nothing is shared between the two instances; removing it
    /// would leave this state without the elevator-shaft floor.
    /// </summary>
    public static RoomStateSettings CeresElevatorWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "CeresElevatorWhenAreaBossDead",
        Level: RoomLevelDefinitions.CeresElevator,
        GraphicsSet: RoomGraphicsSet.WhiteCeresElevator,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CeresElevator,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresElevatorWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CeresElevatorShaft,
        SetupBehavior: RoomSetupBehavior.SealCeresElevatorDoorAndSpawnHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresElevator,
        Background: LibraryBackgroundDefinitions.Cleared)
    {
        TurningFloor = RoomTurningFloor.ElevatorShaft,
    };

    /// <summary>
    /// The background scrolls horizontally at a parallax rate of Of(3, 4), is fixed vertically, and
    /// uses the Placed source with the CeresCapsuleHall background. The CeresRidleyHallway pair
    /// reuses this exact combination. Of the Ceres states, only this pair has the falling-debris
    /// main behavior.
    /// </summary>
    public static RoomStateSettings FallingTileDefault { get; } = new RoomStateSettings(
        Name: "FallingTileDefault",
        Level: RoomLevelDefinitions.FallingTile,
        GraphicsSet: RoomGraphicsSet.BlueCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.FallingTileDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FallingTileDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.FallingTile,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Differs from FallingTileDefault only in graphics set, FX and enemy population. The scroll
    /// modes, background and falling-debris main behavior are unchanged, so the debris still
    /// appears after the boss is dead.
    /// </summary>
    public static RoomStateSettings FallingTileWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "FallingTileWhenAreaBossDead",
        Level: RoomLevelDefinitions.FallingTile,
        GraphicsSet: RoomGraphicsSet.WhiteCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.FallingTileWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FallingTileWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.SpawnCeresPreElevatorHallFallingDebris,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.FallingTile,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// The axes are the reverse of the FallingTile pair: horizontal scrolling is fixed and the
    /// vertical axis uses parallax at Of(1, 4). The room has no main behavior, and its background
    /// is again the Placed CeresCapsuleHall.
    /// </summary>
    public static RoomStateSettings MagnetStairsDefault { get; } = new RoomStateSettings(
        Name: "MagnetStairsDefault",
        Level: RoomLevelDefinitions.MagnetStairs,
        GraphicsSet: RoomGraphicsSet.BlueCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.MagnetStairsDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MagnetStairsDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(1, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.MagnetStairs,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// The vertical parallax rate here is Of(3, 4), while MagnetStairsDefault uses Of(1, 4). This
    /// makes it the only pair in the class whose scroll modes differ between its two states;
    /// changing one entry does not change the other.
    /// </summary>
    public static RoomStateSettings MagnetStairsWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "MagnetStairsWhenAreaBossDead",
        Level: RoomLevelDefinitions.MagnetStairs,
        GraphicsSet: RoomGraphicsSet.WhiteCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.MagnetStairsWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MagnetStairsWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.MagnetStairs,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Combines horizontal parallax at Of(3, 4) with a vertical axis that follows the foreground,
    /// taking the Level source. No Background argument is passed. Every Placed-source state here
    /// names CeresCapsuleHall, while the Level-source states either pass Cleared or, like this one
    /// and the CeresRidley pair, omit Background.
    /// </summary>
    public static RoomStateSettings DeadScientistDefault { get; } = new RoomStateSettings(
        Name: "DeadScientistDefault",
        Level: RoomLevelDefinitions.DeadScientist,
        GraphicsSet: RoomGraphicsSet.BlueCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.DeadScientistDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.DeadScientistDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.DeadScientist);

    /// <summary>
    /// Mirrors DeadScientistDefault, changing only the graphics set, FX and enemy population. The
    /// omitted Background argument and the Level-source scroll modes carry over as they are.
    /// </summary>
    public static RoomStateSettings DeadScientistWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "DeadScientistWhenAreaBossDead",
        Level: RoomLevelDefinitions.DeadScientist,
        GraphicsSet: RoomGraphicsSet.WhiteCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.DeadScientistWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.DeadScientistWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.DeadScientist);

    /// <summary>
    /// Uses the same scroll modes and CeresCapsuleHall background as the FallingTile pair. The main
    /// behavior is None, so nothing like that room's debris spawning runs here.
    /// </summary>
    public static RoomStateSettings CeresRidleyHallwayDefault { get; } = new RoomStateSettings(
        Name: "CeresRidleyHallwayDefault",
        Level: RoomLevelDefinitions.CeresRidleyHallway,
        GraphicsSet: RoomGraphicsSet.BlueCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CeresRidleyHallwayDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresRidleyHallwayDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresRidleyHallway,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Mirrors CeresRidleyHallwayDefault; the graphics set, FX and enemy population are the only
    /// fields that change.
    /// </summary>
    public static RoomStateSettings CeresRidleyHallwayWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "CeresRidleyHallwayWhenAreaBossDead",
        Level: RoomLevelDefinitions.CeresRidleyHallway,
        GraphicsSet: RoomGraphicsSet.WhiteCeres,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CeresRidleyHallwayWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresRidleyHallwayWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresRidleyHallway,
        Background: LibraryBackgroundDefinitions.CeresCapsuleHall);

    /// <summary>
    /// Selects the RidleyAndDraygonBattles music data set but pairs it with RoomMusicTrack.Silenced
    /// rather than a track built with Plays, as the elevator state does. The TurningFloor
    /// initializer sets RidleyGetaway, which sits alongside the CeresRidleyGetaway main behavior.
    /// </summary>
    public static RoomStateSettings CeresRidleyDefault { get; } = new RoomStateSettings(
        Name: "CeresRidleyDefault",
        Level: RoomLevelDefinitions.CeresRidley,
        GraphicsSet: RoomGraphicsSet.BlueCeresRidley,
        Music: new RoomMusic(
            DataSet: MusicDataSet.RidleyAndDraygonBattles,
            Track: RoomMusicTrack.Silenced),
        Fx: RoomFxDefinitions.CeresRidleyDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresRidleyDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CeresRidleyGetaway,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresRidley)
    {
        TurningFloor = RoomTurningFloor.RidleyGetaway,
    };

    /// <summary>
    /// Keeps the CeresRidleyGetaway main behavior but has no TurningFloor initializer, so that
    /// property stays at its default rather than RidleyGetaway. Music is Inherited instead of the
    /// battle data set, and, as in the Default state, no Background argument is given.
    /// </summary>
    public static RoomStateSettings CeresRidleyWhenAreaBossDead { get; } = new RoomStateSettings(
        Name: "CeresRidleyWhenAreaBossDead",
        Level: RoomLevelDefinitions.CeresRidley,
        GraphicsSet: RoomGraphicsSet.WhiteCeresRidley,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CeresRidleyWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CeresRidleyWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CeresRidleyGetaway,
        SetupBehavior: RoomSetupBehavior.SpawnCeresHaze,
        ObjectPopulation: RoomObjectPopulationDefinitions.CeresRidley);
}
