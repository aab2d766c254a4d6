/*
 * Defines the paired room states for one area, a default state and a WhenAreaBossDead state for
 * each room, as read-only RoomStateSettings values. Each value is built once by its static
 * property initializer, and every read returns that same instance. Most pairs share their level
 * data, scroll definition and background, and swap the graphics set from WreckedShipPowerOff to a
 * powered-on or statue set along with their Fx, enemy and object populations. Because every
 * argument is named, the order of arguments inside a constructor call does not affect which field
 * receives which value. Every state passes a null XrayOverlay and RoomMainBehavior.None.
 */
#nullable enable

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;

public static partial class WreckedShipRoomStateDefinitions
{
    /// <summary>
    /// Default state of the bowling alley room. It uses RoomBackgroundSource.Level with both axes
    /// following the foreground, so no Background argument is passed. Name comes from nameof, so
    /// renaming the property also renames the state and the two cannot drift apart.
    /// </summary>
    public static RoomStateSettings BowlingAlleyDefault { get; } = new(
        Name: nameof(BowlingAlleyDefault),
        Level: RoomLevelDefinitions.BowlingAlley,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.BowlingAlleyDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BowlingAlleyDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.BowlingAlley,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BowlingAlleyDefault);

    /// <summary>
    /// Counterpart of BowlingAlleyDefault. It keeps the same level, scroll definition, background
    /// modes and Elevator track, and changes only the graphics set to WreckedShipPowerOn and the
    /// Fx, enemy and object populations to their WhenAreaBossDead entries.
    /// </summary>
    public static RoomStateSettings BowlingAlleyWhenAreaBossDead { get; } = new(
        Name: nameof(BowlingAlleyWhenAreaBossDead),
        Level: RoomLevelDefinitions.BowlingAlley,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.BowlingAlleyWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BowlingAlleyWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.BowlingAlley,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BowlingAlleyWhenAreaBossDead);

    /// <summary>
    /// Entrance room default. Both background axes use ParallaxAt with a 3/4 rate. If that rate is
    /// applied as a fraction of foreground movement, 64 pixels of camera travel move the placed
    /// WreckedShipEntranceHall background 48 pixels. With a Placed source, the Background argument
    /// is what supplies the layer.
    /// </summary>
    public static RoomStateSettings WreckedShipEntranceDefault { get; } = new(
        Name: nameof(WreckedShipEntranceDefault),
        Level: RoomLevelDefinitions.WreckedShipEntrance,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.WreckedShipEntranceDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEntranceDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEntranceDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipEntranceHall);

    /// <summary>
    /// Entrance state after the area boss. It swaps the music track from WreckedShipPoweredDown to
    /// WreckedShipPoweredUp within the same WreckedShip data set and switches to the power-on
    /// graphics. Level, scroll, parallax and background stay identical to the default, so a change
    /// to one usually needs the same change here.
    /// </summary>
    public static RoomStateSettings WreckedShipEntranceWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipEntranceWhenAreaBossDead),
        Level: RoomLevelDefinitions.WreckedShipEntrance,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.WreckedShipEntranceWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipEntranceHall);

    /// <summary>
    /// Attic default. This pair is one of the few that takes a separate level definition per state
    /// (AtticDefault here), so the two variants can differ in layout and not only in graphics. The
    /// vertical axis uses a 127/128 rate, so if applied as a fraction, 128 pixels of vertical
    /// travel move the background 127.
    /// </summary>
    public static RoomStateSettings AtticDefault { get; } = new(
        Name: nameof(AtticDefault),
        Level: RoomLevelDefinitions.AtticDefault,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.AtticDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AtticDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(127, 128)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Attic,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AtticDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipExperimentRoom);

    /// <summary>
    /// Attic after the area boss, using the AtticWhenAreaBossDead level. Its scroll definition, the
    /// 3/4 horizontal and 127/128 vertical rates, and the WreckedShipExperimentRoom background all
    /// match AtticDefault.
    /// </summary>
    public static RoomStateSettings AtticWhenAreaBossDead { get; } = new(
        Name: nameof(AtticWhenAreaBossDead),
        Level: RoomLevelDefinitions.AtticWhenAreaBossDead,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.AtticWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AtticWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(127, 128)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Attic,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AtticWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipExperimentRoom);

    /// <summary>
    /// Assembly line default. Music is RoomMusic.Inherited and not a constructed RoomMusic, so no
    /// data set or track is named for this room. Apart from the graphics set and the populations,
    /// the settings match the WhenAreaBossDead state below.
    /// </summary>
    public static RoomStateSettings AssemblyLineDefault { get; } = new(
        Name: nameof(AssemblyLineDefault),
        Level: RoomLevelDefinitions.AssemblyLine,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.AssemblyLineDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AssemblyLineDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AssemblyLineDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsVertical);

    /// <summary>
    /// Assembly line after the area boss. It keeps RoomMusic.Inherited, the shared AssemblyLine
    /// level and the WreckedShipPanelsVentsVertical background, and changes the graphics set, Fx
    /// and both populations.
    /// </summary>
    public static RoomStateSettings AssemblyLineWhenAreaBossDead { get; } = new(
        Name: nameof(AssemblyLineWhenAreaBossDead),
        Level: RoomLevelDefinitions.AssemblyLine,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.AssemblyLineWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AssemblyLineWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AssemblyLineWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsVertical);

    /// <summary>
    /// Main shaft default. Its level is the state-specific WreckedShipMainShaftDefault, but its
    /// object population is the single WreckedShipMainShaft definition shared with the powered-on
    /// state. Editing that object population therefore affects both states.
    /// </summary>
    public static RoomStateSettings WreckedShipMainShaftDefault { get; } = new(
        Name: nameof(WreckedShipMainShaftDefault),
        Level: RoomLevelDefinitions.WreckedShipMainShaftDefault,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.WreckedShipMainShaftDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMainShaftDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipMainShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipMainShaft,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// Main shaft after the area boss. It uses its own level definition and the
    /// WreckedShipPoweredUp track, and reuses the same object population, scroll definition and
    /// WreckedShipPanelsVentsHorizontal background as the default.
    /// </summary>
    public static RoomStateSettings WreckedShipMainShaftWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipMainShaftWhenAreaBossDead),
        Level: RoomLevelDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipMainShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipMainShaft,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// Spiky death room default, with inherited music and the WreckedShipColumnsTubes background
    /// scrolled at 3/4 on both axes. The level is shared with SpikyDeathWhenAreaBossDead.
    /// </summary>
    public static RoomStateSettings SpikyDeathDefault { get; } = new(
        Name: nameof(SpikyDeathDefault),
        Level: RoomLevelDefinitions.SpikyDeath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpikyDeathDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpikyDeathDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpikyDeathDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes);

    /// <summary>
    /// Spiky death room after the area boss. Only the graphics set, Fx and the enemy and object
    /// populations differ from SpikyDeathDefault.
    /// </summary>
    public static RoomStateSettings SpikyDeathWhenAreaBossDead { get; } = new(
        Name: nameof(SpikyDeathWhenAreaBossDead),
        Level: RoomLevelDefinitions.SpikyDeath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpikyDeathWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpikyDeathWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpikyDeathWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes);

    /// <summary>
    /// Electric death room default. It names the WreckedShip data set and the
    /// WreckedShipPoweredDown track explicitly, and it has its own ElectricDeath scroll definition
    /// in place of the shared OpenWithTopAlignedBottomRow one used by several other rooms.
    /// </summary>
    public static RoomStateSettings ElectricDeathDefault { get; } = new(
        Name: nameof(ElectricDeathDefault),
        Level: RoomLevelDefinitions.ElectricDeath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.ElectricDeathDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ElectricDeathDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.ElectricDeath,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ElectricDeathDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// Electric death room after the area boss. It shares the level, scroll definition and
    /// horizontal panels background with the default, and plays the WreckedShipPoweredUp track.
    /// </summary>
    public static RoomStateSettings ElectricDeathWhenAreaBossDead { get; } = new(
        Name: nameof(ElectricDeathWhenAreaBossDead),
        Level: RoomLevelDefinitions.ElectricDeath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.ElectricDeathWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ElectricDeathWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.ElectricDeath,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ElectricDeathWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// Energy tank room default. The RoomMusic data set is null while the track is Elevator, so
    /// only the track is specified. Background scrolling is mixed: horizontal at a 3/4 rate and
    /// vertical following the foreground, with the background taken from the level, so no
    /// Background is passed.
    /// </summary>
    public static RoomStateSettings WreckedShipEnergyTankDefault { get; } = new(
        Name: nameof(WreckedShipEnergyTankDefault),
        Level: RoomLevelDefinitions.WreckedShipEnergyTank,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.WreckedShipEnergyTankDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEnergyTankDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEnergyTankDefault);

    /// <summary>
    /// Energy tank room after the area boss. Its music, scroll modes and level are the same as the
    /// default, and only the graphics set and the three populations change.
    /// </summary>
    public static RoomStateSettings WreckedShipEnergyTankWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipEnergyTankWhenAreaBossDead),
        Level: RoomLevelDefinitions.WreckedShipEnergyTank,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.WreckedShipEnergyTankWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead);

    /// <summary>
    /// Basement default, one of two states in this file that pass a SetupBehavior, here
    /// HoldPrePhantoonProjectilePlace. Both axes scroll the WreckedShipColumnsTubes background at
    /// 3/4.
    /// </summary>
    public static RoomStateSettings BasementDefault { get; } = new(
        Name: nameof(BasementDefault),
        Level: RoomLevelDefinitions.Basement,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.BasementDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BasementDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Basement,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BasementDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes,
        SetupBehavior: RoomSetupBehavior.HoldPrePhantoonProjectilePlace);

    /// <summary>
    /// Basement after the area boss. It keeps the same SetupBehavior as BasementDefault. Unlike the
    /// default, its vertical background axis is Fixed while the horizontal axis stays at a 3/4
    /// rate, so the background no longer moves vertically with the camera in this state.
    /// </summary>
    public static RoomStateSettings BasementWhenAreaBossDead { get; } = new(
        Name: nameof(BasementWhenAreaBossDead),
        Level: RoomLevelDefinitions.Basement,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.BasementWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BasementWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Basement,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BasementWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes,
        SetupBehavior: RoomSetupBehavior.HoldPrePhantoonProjectilePlace);

    /// <summary>
    /// Map station default. It uses the shared MapStationRoomDoorOnRight level and a dedicated
    /// WreckedShipMapPowerOff graphics set in place of the general WreckedShipPowerOff one. The
    /// background comes from the level, with both axes following the foreground.
    /// </summary>
    public static RoomStateSettings WreckedShipMapDefault { get; } = new(
        Name: nameof(WreckedShipMapDefault),
        Level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.WreckedShipMapPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipMapDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMapDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipMapDefault);

    /// <summary>
    /// Map station after the area boss. Its graphics set changes to MapStatues, not
    /// WreckedShipPowerOn, and it keeps inherited music and the level-sourced background of the
    /// default.
    /// </summary>
    public static RoomStateSettings WreckedShipMapWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipMapWhenAreaBossDead),
        Level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.MapStatues,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipMapWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMapWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipMapWhenAreaBossDead);

    /// <summary>
    /// Boss room default. It is the only state here that uses the KraidAndPhantoonBattles data set,
    /// playing BossRoomTension. Both background axes are Fixed over the placed BossBody background.
    /// </summary>
    public static RoomStateSettings PhantoonDefault { get; } = new(
        Name: nameof(PhantoonDefault),
        Level: RoomLevelDefinitions.Phantoon,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        Fx: RoomFxDefinitions.PhantoonDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PhantoonDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Phantoon,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Phantoon,
        Background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Boss room after the area boss. Music drops to a null data set with the Elevator track, and
    /// the placed background changes from BossBody to Cleared. Level, scroll, fixed axes and the
    /// shared Phantoon object population are the same as the default.
    /// </summary>
    public static RoomStateSettings PhantoonWhenAreaBossDead { get; } = new(
        Name: nameof(PhantoonWhenAreaBossDead),
        Level: RoomLevelDefinitions.Phantoon,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.PhantoonWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PhantoonWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Phantoon,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Phantoon,
        Background: LibraryBackgroundDefinitions.Cleared);

    /// <summary>
    /// Sponge bath default, with inherited music, the SpongeBath scroll definition and the
    /// WreckedShipPanelsVents background at 3/4 on both axes.
    /// </summary>
    public static RoomStateSettings SpongeBathDefault { get; } = new(
        Name: nameof(SpongeBathDefault),
        Level: RoomLevelDefinitions.SpongeBath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpongeBathDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpongeBathDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.SpongeBath,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpongeBathDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// Sponge bath after the area boss. It differs from SpongeBathDefault only in the graphics set,
    /// Fx and populations.
    /// </summary>
    public static RoomStateSettings SpongeBathWhenAreaBossDead { get; } = new(
        Name: nameof(SpongeBathWhenAreaBossDead),
        Level: RoomLevelDefinitions.SpongeBath,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpongeBathWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpongeBathWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.SpongeBath,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpongeBathWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// West super room default. Its scroll is the room-specific WreckedShipWestSuper definition,
    /// and the level and background are shared with the powered-on state.
    /// </summary>
    public static RoomStateSettings WreckedShipWestSuperDefault { get; } = new(
        Name: nameof(WreckedShipWestSuperDefault),
        Level: RoomLevelDefinitions.WreckedShipWestSuper,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipWestSuperDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipWestSuperDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipWestSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipWestSuperDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// West super room after the area boss. Like the other inherited-music pairs, it swaps only the
    /// graphics set, Fx and populations.
    /// </summary>
    public static RoomStateSettings WreckedShipWestSuperWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipWestSuperWhenAreaBossDead),
        Level: RoomLevelDefinitions.WreckedShipWestSuper,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipWestSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// East super room default. It uses the shared WreckedShipUntinted Fx, also used by
    /// GravitySuitDefault and WreckedShipSaveDefault, so editing that Fx affects all three. It has
    /// its own level definition and the horizontal panels background.
    /// </summary>
    public static RoomStateSettings WreckedShipEastSuperDefault { get; } = new(
        Name: nameof(WreckedShipEastSuperDefault),
        Level: RoomLevelDefinitions.WreckedShipEastSuperDefault,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEastSuperDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipEastSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEastSuperDefault,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// East super room after the area boss. Besides its own level and Fx, it switches the
    /// background from WreckedShipPanelsVentsHorizontal to WreckedShipPanelsVents, so this pair
    /// does not share a background.
    /// </summary>
    public static RoomStateSettings WreckedShipEastSuperWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipEastSuperWhenAreaBossDead),
        Level: RoomLevelDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WreckedShipEastSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// Gravity suit room default. Background is written before MainBehavior here, which named
    /// arguments allow without changing the result. Its object population is shared with
    /// WreckedShipSaveDefault, and both background axes are Fixed.
    /// </summary>
    public static RoomStateSettings GravitySuitDefault { get; } = new(
        Name: nameof(GravitySuitDefault),
        Level: RoomLevelDefinitions.GravitySuit,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GravitySuitDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GravitySuitAndWreckedShipSavePoweredDown);

    /// <summary>
    /// Gravity suit room after the area boss. It uses the WreckedShipGreenLights Fx, which is
    /// shared with WreckedShipSaveWhenAreaBossDead, and its own object population in place of the
    /// shared powered-down one.
    /// </summary>
    public static RoomStateSettings GravitySuitWhenAreaBossDead { get; } = new(
        Name: nameof(GravitySuitWhenAreaBossDead),
        Level: RoomLevelDefinitions.GravitySuit,
        GraphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WreckedShipGreenLights,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GravitySuitWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        Background: LibraryBackgroundDefinitions.WreckedShipPanelsVents,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GravitySuitWhenAreaBossDead);

    /// <summary>
    /// Save room default. It uses the shared SaveRoomDoorOnLeft level and the
    /// WreckedShipMapPowerOff graphics set, and names the WreckedShipPoweredDown track explicitly
    /// even though most small rooms here inherit music. Fx and object population are the
    /// definitions shared with other powered-down states.
    /// </summary>
    public static RoomStateSettings WreckedShipSaveDefault { get; } = new(
        Name: nameof(WreckedShipSaveDefault),
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.WreckedShipMapPowerOff,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        Fx: RoomFxDefinitions.WreckedShipUntinted,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipSaveDefault,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GravitySuitAndWreckedShipSavePoweredDown);

    /// <summary>
    /// Save room after the area boss. It switches to the MapStatues graphics set, the
    /// WreckedShipPoweredUp track and the shared WreckedShipGreenLights Fx, and keeps a
    /// level-sourced background with both axes following the foreground.
    /// </summary>
    public static RoomStateSettings WreckedShipSaveWhenAreaBossDead { get; } = new(
        Name: nameof(WreckedShipSaveWhenAreaBossDead),
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.MapStatues,
        Music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        Fx: RoomFxDefinitions.WreckedShipGreenLights,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipSaveWhenAreaBossDead,
        BackgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WreckedShipSaveWhenAreaBossDead);
}
