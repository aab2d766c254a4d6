#nullable enable

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Each room appears as a Default state followed by a WhenAreaBossDead state, and no room has only
/// one. In most pairs the graphics set moves from power off to power on, and the effects and
/// populations switch. The level, scrolling and background usually stay the same. Each property is
/// initialised once, and every read returns that same instance. The name comes from nameof, so
/// renaming the property also renames the state.
/// </summary>
public static partial class WreckedShipRoomStateDefinitions
{
    /// <summary>
    /// Both axes follow the foreground, and the background comes from the level data. Throughout
    /// this file, a background argument is passed only when the source is
    /// RoomBackgroundSource.Placed. Both states play the Elevator track from the WreckedShip data
    /// set, so the music here does not change when the boss dies.
    /// </summary>
    public static RoomStateSettings BowlingAlleyDefault { get; } = new(
        name: nameof(BowlingAlleyDefault),
        level: RoomLevelDefinitions.BowlingAlley,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.BowlingAlleyDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.BowlingAlleyDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.BowlingAlley,
        objectPopulation: RoomObjectPopulationDefinitions.BowlingAlleyDefault);

    /// <summary>
    /// Only the graphics set, effects, enemies and objects differ from BowlingAlleyDefault. An edit
    /// to the level, music or scrolling has to be made in both states to keep them matched.
    /// </summary>
    public static RoomStateSettings BowlingAlleyWhenAreaBossDead { get; } = new(
        name: nameof(BowlingAlleyWhenAreaBossDead),
        level: RoomLevelDefinitions.BowlingAlley,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.BowlingAlleyWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.BowlingAlleyWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.BowlingAlley,
        objectPopulation: RoomObjectPopulationDefinitions.BowlingAlleyWhenAreaBossDead);

    /// <summary>
    /// Rooms that name their own ship music use WreckedShipPoweredDown in the default state and
    /// WreckedShipPoweredUp in the boss-dead state. The graphics set follows the same switch, from
    /// power off to power on.
    /// </summary>
    public static RoomStateSettings WreckedShipEntranceDefault { get; } = new(
        name: nameof(WreckedShipEntranceDefault),
        level: RoomLevelDefinitions.WreckedShipEntrance,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.WreckedShipEntranceDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEntranceDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEntranceDefault,
        background: LibraryBackgroundDefinitions.WreckedShipEntranceHall);

    /// <summary>
    /// Apart from the power-on graphics, the powered-up track and the boss-dead populations and
    /// effects, this state repeats the default's scrolling and background.
    /// </summary>
    public static RoomStateSettings WreckedShipEntranceWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipEntranceWhenAreaBossDead),
        level: RoomLevelDefinitions.WreckedShipEntrance,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.WreckedShipEntranceWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEntranceWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipEntranceHall);

    /// <summary>
    /// The two axes run at different rates. Horizontal is 3/4 and vertical is 127/128, just under
    /// one. Read as ratios, a scroll of 256 pixels moves the background 192 pixels horizontally and
    /// 254 vertically. This room also takes a different level definition in each state.
    /// </summary>
    public static RoomStateSettings AtticDefault { get; } = new(
        name: nameof(AtticDefault),
        level: RoomLevelDefinitions.AtticDefault,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.AtticDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.AtticDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(127, 128)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Attic,
        objectPopulation: RoomObjectPopulationDefinitions.AtticDefault,
        background: LibraryBackgroundDefinitions.WreckedShipExperimentRoom);

    /// <summary>
    /// The scroll rates, scroll definition and background match AtticDefault exactly. Only the
    /// level, graphics, music, effects and populations switch to their boss-dead versions.
    /// </summary>
    public static RoomStateSettings AtticWhenAreaBossDead { get; } = new(
        name: nameof(AtticWhenAreaBossDead),
        level: RoomLevelDefinitions.AtticWhenAreaBossDead,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.AtticWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.AtticWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(127, 128)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Attic,
        objectPopulation: RoomObjectPopulationDefinitions.AtticWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipExperimentRoom);

    /// <summary>
    /// Both states use RoomMusic.Inherited and name no track of their own. Of the states that pass
    /// a background, this room's pair is the only one using WreckedShipPanelsVentsVertical.
    /// </summary>
    public static RoomStateSettings AssemblyLineDefault { get; } = new(
        name: nameof(AssemblyLineDefault),
        level: RoomLevelDefinitions.AssemblyLine,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.AssemblyLineDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.AssemblyLineDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.AssemblyLineDefault,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsVertical);

    public static RoomStateSettings AssemblyLineWhenAreaBossDead { get; } = new(
        name: nameof(AssemblyLineWhenAreaBossDead),
        level: RoomLevelDefinitions.AssemblyLine,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.AssemblyLineWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.AssemblyLineWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.AssemblyLineWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsVertical);

    /// <summary>
    /// The level differs between the two states, but both states use the same WreckedShipMainShaft
    /// object population. An edit to that population reaches the room both before and after the
    /// area boss dies.
    /// </summary>
    public static RoomStateSettings WreckedShipMainShaftDefault { get; } = new(
        name: nameof(WreckedShipMainShaftDefault),
        level: RoomLevelDefinitions.WreckedShipMainShaftDefault,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.WreckedShipMainShaftDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMainShaftDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipMainShaft,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipMainShaft,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    public static RoomStateSettings WreckedShipMainShaftWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipMainShaftWhenAreaBossDead),
        level: RoomLevelDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMainShaftWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipMainShaft,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipMainShaft,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// The music is inherited in both states. The scroll definition is the shared
    /// OpenWithTopAlignedBottomRow, so any change to it affects every room that uses that
    /// definition, not just this one.
    /// </summary>
    public static RoomStateSettings SpikyDeathDefault { get; } = new(
        name: nameof(SpikyDeathDefault),
        level: RoomLevelDefinitions.SpikyDeath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpikyDeathDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpikyDeathDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.SpikyDeathDefault,
        background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes);

    public static RoomStateSettings SpikyDeathWhenAreaBossDead { get; } = new(
        name: nameof(SpikyDeathWhenAreaBossDead),
        level: RoomLevelDefinitions.SpikyDeath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpikyDeathWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpikyDeathWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.SpikyDeathWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes);

    /// <summary>
    /// This pair follows the usual swap: powered-down music and graphics become powered-up after
    /// the boss dies. The scroll definition and background are the same in both states.
    /// </summary>
    public static RoomStateSettings ElectricDeathDefault { get; } = new(
        name: nameof(ElectricDeathDefault),
        level: RoomLevelDefinitions.ElectricDeath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.ElectricDeathDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.ElectricDeathDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.ElectricDeath,
        objectPopulation: RoomObjectPopulationDefinitions.ElectricDeathDefault,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    public static RoomStateSettings ElectricDeathWhenAreaBossDead { get; } = new(
        name: nameof(ElectricDeathWhenAreaBossDead),
        level: RoomLevelDefinitions.ElectricDeath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.ElectricDeathWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.ElectricDeathWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.ElectricDeath,
        objectPopulation: RoomObjectPopulationDefinitions.ElectricDeathWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// Both states pass a null music data set with the Elevator track, unlike the ship rooms that
    /// pass MusicDataSet.WreckedShip. Horizontal parallax is combined with a vertical axis that
    /// follows the foreground, and the background comes from the level. That is why no background
    /// argument is given.
    /// </summary>
    public static RoomStateSettings WreckedShipEnergyTankDefault { get; } = new(
        name: nameof(WreckedShipEnergyTankDefault),
        level: RoomLevelDefinitions.WreckedShipEnergyTank,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.WreckedShipEnergyTankDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEnergyTankDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEnergyTankDefault);

    public static RoomStateSettings WreckedShipEnergyTankWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipEnergyTankWhenAreaBossDead),
        level: RoomLevelDefinitions.WreckedShipEnergyTank,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.WreckedShipEnergyTankWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEnergyTankWhenAreaBossDead);

    /// <summary>
    /// Both Basement states carry HoldPrePhantoonProjectilePlace as their setup behaviour,
    /// including the state used after the area boss is dead. No other room in this file passes a
    /// setup behaviour, and removing it from one state leaves the other unchanged.
    /// </summary>
    public static RoomStateSettings BasementDefault { get; } = new(
        name: nameof(BasementDefault),
        level: RoomLevelDefinitions.Basement,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.BasementDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.BasementDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Basement,
        objectPopulation: RoomObjectPopulationDefinitions.BasementDefault,
        background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes,
        setupBehavior: RoomSetupBehavior.HoldPrePhantoonProjectilePlace);

    /// <summary>
    /// This is the only pair in this file whose scroll modes differ. The vertical axis is Fixed
    /// here, while BasementDefault keeps it at parallax 3/4. A change to the default's scroll modes
    /// therefore does not carry over to this state on its own.
    /// </summary>
    public static RoomStateSettings BasementWhenAreaBossDead { get; } = new(
        name: nameof(BasementWhenAreaBossDead),
        level: RoomLevelDefinitions.Basement,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.BasementWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.BasementWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Basement,
        objectPopulation: RoomObjectPopulationDefinitions.BasementWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes,
        setupBehavior: RoomSetupBehavior.HoldPrePhantoonProjectilePlace);

    /// <summary>
    /// The map room starts on WreckedShipMapPowerOff and switches to MapStatues, not
    /// WreckedShipPowerOn, once the boss is dead. The save room follows the same pairing. The music
    /// is inherited in both states.
    /// </summary>
    public static RoomStateSettings WreckedShipMapDefault { get; } = new(
        name: nameof(WreckedShipMapDefault),
        level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.WreckedShipMapPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipMapDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMapDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipMapDefault);

    public static RoomStateSettings WreckedShipMapWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipMapWhenAreaBossDead),
        level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        graphicsSet: RoomGraphicsSet.MapStatues,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipMapWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipMapWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipMapWhenAreaBossDead);

    /// <summary>
    /// This is the only state in this file that uses the KraidAndPhantoonBattles data set. Both
    /// background axes are Fixed, and BossBody is the placed background.
    /// </summary>
    public static RoomStateSettings PhantoonDefault { get; } = new(
        name: nameof(PhantoonDefault),
        level: RoomLevelDefinitions.Phantoon,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: new RoomMusic(MusicDataSet.KraidAndPhantoonBattles, RoomMusicTrack.Plays(MusicTrack.BossRoomTension)),
        fx: RoomFxDefinitions.PhantoonDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.PhantoonDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Phantoon,
        objectPopulation: RoomObjectPopulationDefinitions.Phantoon,
        background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Three things change from PhantoonDefault. The music drops the battle data set for a null
    /// data set with the Elevator track. The background goes from BossBody to Cleared. Effects and
    /// enemies switch to their boss-dead definitions. The level, the fixed scrolling on both axes
    /// and the Phantoon object population are the same objects as in the default state.
    /// </summary>
    public static RoomStateSettings PhantoonWhenAreaBossDead { get; } = new(
        name: nameof(PhantoonWhenAreaBossDead),
        level: RoomLevelDefinitions.Phantoon,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.PhantoonWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.PhantoonWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Phantoon,
        objectPopulation: RoomObjectPopulationDefinitions.Phantoon,
        background: LibraryBackgroundDefinitions.Cleared);

    /// <summary>
    /// The music is inherited, and both states keep parallax 3/4 on both axes with
    /// WreckedShipPanelsVents as the placed background.
    /// </summary>
    public static RoomStateSettings SpongeBathDefault { get; } = new(
        name: nameof(SpongeBathDefault),
        level: RoomLevelDefinitions.SpongeBath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpongeBathDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpongeBathDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.SpongeBath,
        objectPopulation: RoomObjectPopulationDefinitions.SpongeBathDefault,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    public static RoomStateSettings SpongeBathWhenAreaBossDead { get; } = new(
        name: nameof(SpongeBathWhenAreaBossDead),
        level: RoomLevelDefinitions.SpongeBath,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpongeBathWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpongeBathWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.SpongeBath,
        objectPopulation: RoomObjectPopulationDefinitions.SpongeBathWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// Like SpongeBath, this room inherits its music and keeps the same background in both states.
    /// Only the graphics, effects and populations switch.
    /// </summary>
    public static RoomStateSettings WreckedShipWestSuperDefault { get; } = new(
        name: nameof(WreckedShipWestSuperDefault),
        level: RoomLevelDefinitions.WreckedShipWestSuper,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipWestSuperDefault,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipWestSuperDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipWestSuper,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipWestSuperDefault,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    public static RoomStateSettings WreckedShipWestSuperWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipWestSuperWhenAreaBossDead),
        level: RoomLevelDefinitions.WreckedShipWestSuper,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipWestSuper,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipWestSuperWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// RoomFxDefinitions.WreckedShipUntinted is also the effects definition for GravitySuitDefault
    /// and WreckedShipSaveDefault. Editing it changes all three default states. This room uses a
    /// separate level definition in each state.
    /// </summary>
    public static RoomStateSettings WreckedShipEastSuperDefault { get; } = new(
        name: nameof(WreckedShipEastSuperDefault),
        level: RoomLevelDefinitions.WreckedShipEastSuperDefault,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipUntinted,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEastSuperDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipEastSuper,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEastSuperDefault,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal);

    /// <summary>
    /// With the Phantoon pair, this is one of two pairs whose background differs between states. It
    /// goes from WreckedShipPanelsVentsHorizontal to WreckedShipPanelsVents, and the level also
    /// switches to its own boss-dead definition. Keep the level and background choices together
    /// when editing either one.
    /// </summary>
    public static RoomStateSettings WreckedShipEastSuperWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipEastSuperWhenAreaBossDead),
        level: RoomLevelDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WreckedShipEastSuper,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipEastSuperWhenAreaBossDead,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents);

    /// <summary>
    /// This is the only state here that passes mainBehavior. Named arguments bind by name, so
    /// placing it before objectPopulation has no effect. The object population is the same
    /// definition WreckedShipSaveDefault uses. Both background axes are Fixed with a placed
    /// background.
    /// </summary>
    public static RoomStateSettings GravitySuitDefault { get; } = new(
        name: nameof(GravitySuitDefault),
        level: RoomLevelDefinitions.GravitySuit,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOff,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipUntinted,
        enemyPopulation: RoomEnemyPopulationDefinitions.GravitySuitDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents,
        mainBehavior: RoomMainBehavior.None,
        objectPopulation: RoomObjectPopulationDefinitions.GravitySuitAndWreckedShipSavePoweredDown);

    /// <summary>
    /// RoomFxDefinitions.WreckedShipGreenLights is shared with WreckedShipSaveWhenAreaBossDead, so
    /// changing it changes both boss-dead states. This state has its own object population, while
    /// the default shares one with the save room.
    /// </summary>
    public static RoomStateSettings GravitySuitWhenAreaBossDead { get; } = new(
        name: nameof(GravitySuitWhenAreaBossDead),
        level: RoomLevelDefinitions.GravitySuit,
        graphicsSet: RoomGraphicsSet.WreckedShipPowerOn,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WreckedShipGreenLights,
        enemyPopulation: RoomEnemyPopulationDefinitions.GravitySuitWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents,
        mainBehavior: RoomMainBehavior.None,
        objectPopulation: RoomObjectPopulationDefinitions.GravitySuitWhenAreaBossDead);

    /// <summary>
    /// The object population is shared with GravitySuitDefault, and the effects are the shared
    /// WreckedShipUntinted. The graphics set is WreckedShipMapPowerOff, the same one the map room
    /// uses, rather than WreckedShipPowerOff.
    /// </summary>
    public static RoomStateSettings WreckedShipSaveDefault { get; } = new(
        name: nameof(WreckedShipSaveDefault),
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphicsSet: RoomGraphicsSet.WreckedShipMapPowerOff,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredDown)),
        fx: RoomFxDefinitions.WreckedShipUntinted,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipSaveDefault,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.GravitySuitAndWreckedShipSavePoweredDown);

    /// <summary>
    /// As in the map room, the boss-dead graphics set is MapStatues. The music swaps from the
    /// powered-down to the powered-up ship track.
    /// </summary>
    public static RoomStateSettings WreckedShipSaveWhenAreaBossDead { get; } = new(
        name: nameof(WreckedShipSaveWhenAreaBossDead),
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphicsSet: RoomGraphicsSet.MapStatues,
        music: new RoomMusic(MusicDataSet.WreckedShip, RoomMusicTrack.Plays(MusicTrack.WreckedShipPoweredUp)),
        fx: RoomFxDefinitions.WreckedShipGreenLights,
        enemyPopulation: RoomEnemyPopulationDefinitions.WreckedShipSaveWhenAreaBossDead,
        backgroundScrollModes: new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        objectPopulation: RoomObjectPopulationDefinitions.WreckedShipSaveWhenAreaBossDead);
}
