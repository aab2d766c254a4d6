namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.World;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Concrete (plain, unparameterized) <see cref="RoomStateSettings" /> instances for the Norfair room-states. Decorated <c>[GenerateCatalog]</c> so
/// the generated artifact publishes catalog metadata for each state.
/// </summary>
[StateGraphCatalog]
public static partial class NorfairRoomStateDefinitions
{
    /// <summary>
    /// Each property is created once during type initialization, in declaration order, and the same
    /// instance is returned on every access. A failure in any referenced definition class surfaces
    /// as a TypeInitializationException on first access to any state here. Every state here passes
    /// a null xray. ParallaxRate.Of(3, 4) is the ratio 3/4: a 64-pixel scroll times 3/4 gives 48.
    /// </summary>
    public static RoomStateSettings IceBeamAcid { get; } = new(
        name: nameof(IceBeamAcid),
        level: RoomLevelDefinitions.IceBeamAcid,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.IceBeamAcid,
        enemyPopulation: RoomEnemyPopulationDefinitions.IceBeamAcid,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.IceBeamAcid,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Rule throughout this class: a Level background source is always paired with a null
    /// background, and a Placed source always names a library background. FollowsForeground is used
    /// here only together with the Level source.
    /// </summary>
    public static RoomStateSettings Cathedral { get; } = new(
        name: nameof(Cathedral),
        level: RoomLevelDefinitions.Cathedral,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Cathedral,
        enemyPopulation: RoomEnemyPopulationDefinitions.Cathedral,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Cathedral,
        background: null);

    /// <summary>
    /// Every field choice matches Cathedral except the room-specific definitions. The two have the
    /// same shape, so a change to one shared choice, such as the scroll or background mode, would
    /// make them diverge.
    /// </summary>
    public static RoomStateSettings CathedralEntrance { get; } = new(
        name: nameof(CathedralEntrance),
        level: RoomLevelDefinitions.CathedralEntrance,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CathedralEntrance,
        enemyPopulation: RoomEnemyPopulationDefinitions.CathedralEntrance,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.CathedralEntrance,
        background: null);

    /// <summary>
    /// Passes the data set together with the matching track rather than inheriting. The same
    /// explicit Upper Norfair pair is used by CrocomireSpeedway, PostCrocomireFarming,
    /// SingleChamber, LowerNorfairElevator and most save states.
    /// </summary>
    public static RoomStateSettings BusinessCenter { get; } = new(
        name: nameof(BusinessCenter),
        level: RoomLevelDefinitions.BusinessCenter,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.BusinessCenter,
        enemyPopulation: RoomEnemyPopulationDefinitions.BusinessCenter,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.BusinessCenter,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Uses a room-specific scroll definition instead of OpenWithTopAlignedBottomRow, which most
    /// states here share. Edits to that shared definition therefore do not reach this room.
    /// </summary>
    public static RoomStateSettings IceBeamGate { get; } = new(
        name: nameof(IceBeamGate),
        level: RoomLevelDefinitions.IceBeamGate,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.IceBeamGate,
        enemyPopulation: RoomEnemyPopulationDefinitions.IceBeamGate,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.IceBeamGate,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.IceBeamGate,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Same shape as IceBeamAcid, including the Bright small-pattern background, which
    /// FrogSpeedway, HiJumpBoots and SpeedBooster also use.
    /// </summary>
    public static RoomStateSettings IceBeamTutorial { get; } = new(
        name: nameof(IceBeamTutorial),
        level: RoomLevelDefinitions.IceBeamTutorial,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.IceBeamTutorial,
        enemyPopulation: RoomEnemyPopulationDefinitions.IceBeamTutorial,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.IceBeamTutorial,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Fixed on both axes, yet the source is still Placed, so a library background must still be
    /// supplied. The explicit RoomMusic has a null data set and the Elevator track.
    /// </summary>
    public static RoomStateSettings IceBeam { get; } = new(
        name: nameof(IceBeam),
        level: RoomLevelDefinitions.IceBeam,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.IceBeam,
        enemyPopulation: RoomEnemyPopulationDefinitions.IceBeam,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.IceBeam,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Explicit RoomMusic with a null data set and PlaysAreaTheme, not RoomMusic.Inherited. The two
    /// forms are distinct values here and should not be swapped for each other.
    /// </summary>
    public static RoomStateSettings IceBeamSnake { get; } = new(
        name: nameof(IceBeamSnake),
        level: RoomLevelDefinitions.IceBeamSnake,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.IceBeamSnake,
        enemyPopulation: RoomEnemyPopulationDefinitions.IceBeamSnake,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.IceBeamSnake,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.IceBeamSnake,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// NorfairCavernVertical is shared with BusinessCenter, PostCrocomireShaft, GrappleTutorial2,
    /// GrappleBeam and RedPirateShaft. Editing that library definition changes all six rooms.
    /// </summary>
    public static RoomStateSettings CrumbleShaft { get; } = new(
        name: nameof(CrumbleShaft),
        level: RoomLevelDefinitions.CrumbleShaft,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CrumbleShaft,
        enemyPopulation: RoomEnemyPopulationDefinitions.CrumbleShaft,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.CrumbleShaft,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Explicit Upper Norfair music pair combined with a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings CrocomireSpeedway { get; } = new(
        name: nameof(CrocomireSpeedway),
        level: RoomLevelDefinitions.CrocomireSpeedway,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.CrocomireSpeedway,
        enemyPopulation: RoomEnemyPopulationDefinitions.CrocomireSpeedway,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.CrocomireSpeedway,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.CrocomireSpeedway,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Default state of the pair with CrocomireWhenAreaMiniBossDead. The two are identical apart
    /// from music, which here sets a battle data set together with its track. CrocomireRoomShaking
    /// appears only in these two states, and BossBody is used by no other state in this class.
    /// </summary>
    public static RoomStateSettings CrocomireDefault { get; } = new(
        name: nameof(CrocomireDefault),
        level: RoomLevelDefinitions.Crocomire,
        graphics: RoomGraphicsSet.Crocomire,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.KraidAndPhantoonBattles,
            change: RoomMusicTrack.Plays(MusicTrack.KraidAndPhantoonBattle)),
        fx: RoomFxDefinitions.Crocomire,
        enemyPopulation: RoomEnemyPopulationDefinitions.Crocomire,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Crocomire,
        xray: null,
        mainBehavior: RoomMainBehavior.CrocomireRoomShaking,
        roomObjects: RoomObjectPopulationDefinitions.Crocomire,
        background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Only the music differs from CrocomireDefault; this state inherits instead of switching to
    /// the battle pair. Level, graphics, FX, enemy population, scroll, shaking behaviour, room
    /// objects and background are the same definitions, so changing one of them in either state
    /// means changing it in both to keep the pair consistent.
    /// </summary>
    public static RoomStateSettings CrocomireWhenAreaMiniBossDead { get; } = new(
        name: nameof(CrocomireWhenAreaMiniBossDead),
        level: RoomLevelDefinitions.Crocomire,
        graphics: RoomGraphicsSet.Crocomire,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Crocomire,
        enemyPopulation: RoomEnemyPopulationDefinitions.Crocomire,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Crocomire,
        xray: null,
        mainBehavior: RoomMainBehavior.CrocomireRoomShaking,
        roomObjects: RoomObjectPopulationDefinitions.Crocomire,
        background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Elevator track with a null data set, as in IceBeam, GrappleBeam, SpeedBooster, WaveBeam and
    /// ScrewAttack.
    /// </summary>
    public static RoomStateSettings HiJumpBoots { get; } = new(
        name: nameof(HiJumpBoots),
        level: RoomLevelDefinitions.HiJumpBoots,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.HiJumpBoots,
        enemyPopulation: RoomEnemyPopulationDefinitions.HiJumpBoots,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.HiJumpBoots,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Mixed axes: parallax horizontally, following the foreground vertically. Because the source
    /// is Level, the background stays null even though one axis uses parallax.
    /// </summary>
    public static RoomStateSettings CrocomireEscape { get; } = new(
        name: nameof(CrocomireEscape),
        level: RoomLevelDefinitions.CrocomireEscape,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.CrocomireEscape,
        enemyPopulation: RoomEnemyPopulationDefinitions.CrocomireEscape,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.CrocomireEscape,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.CrocomireEscape,
        background: null);

    /// <summary>
    /// Same axis mix as CrocomireEscape, with horizontal parallax and vertical FollowsForeground on
    /// the Level source, but with explicit area-theme music instead of Inherited.
    /// </summary>
    public static RoomStateSettings HiJumpEnergyTank { get; } = new(
        name: nameof(HiJumpEnergyTank),
        level: RoomLevelDefinitions.HiJumpEnergyTank,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.HiJumpEnergyTank,
        enemyPopulation: RoomEnemyPopulationDefinitions.HiJumpEnergyTank,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.HiJumpEnergyTank,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.HiJumpEnergyTank,
        background: null);

    /// <summary>
    /// Level source with both axes following the foreground, so the background is null. Music is
    /// the explicit Upper Norfair pair.
    /// </summary>
    public static RoomStateSettings PostCrocomireFarming { get; } = new(
        name: nameof(PostCrocomireFarming),
        level: RoomLevelDefinitions.PostCrocomireFarming,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.PostCrocomireFarming,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireFarming,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.PostCrocomireFarming,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomireFarming,
        background: null);

    /// <summary>
    /// SaveRoomDoorOnLeft is shared with CrocomireSave and LowerNorfairSave, so edits to that level
    /// definition change all three rooms. Room-specific FX, enemies and objects still come from
    /// this state's own definitions.
    /// </summary>
    public static RoomStateSettings PostCrocomireSave { get; } = new(
        name: nameof(PostCrocomireSave),
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.PostCrocomireSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomireSave,
        background: null);

    /// <summary>
    /// NorfairCavernStalactites is the most widely shared background here; editing it changes many
    /// Upper Norfair rooms at once.
    /// </summary>
    public static RoomStateSettings PostCrocomirePowerBombs { get; } = new(
        name: nameof(PostCrocomirePowerBombs),
        level: RoomLevelDefinitions.PostCrocomirePowerBombs,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PostCrocomirePowerBombs,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomirePowerBombs,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomirePowerBombs,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Unheated graphics set with a room-specific scroll definition. The background is shared with
    /// the other vertical shafts.
    /// </summary>
    public static RoomStateSettings PostCrocomireShaft { get; } = new(
        name: nameof(PostCrocomireShaft),
        level: RoomLevelDefinitions.PostCrocomireShaft,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PostCrocomireShaft,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireShaft,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.PostCrocomireShaft,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomireShaft,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Matches PostCrocomirePowerBombs field for field except for the graphics set, which is
    /// Unheated here and Heated there.
    /// </summary>
    public static RoomStateSettings PostCrocomireMissile { get; } = new(
        name: nameof(PostCrocomireMissile),
        level: RoomLevelDefinitions.PostCrocomireMissile,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PostCrocomireMissile,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireMissile,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomireMissile,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Declared before GrappleTutorial2 and GrappleTutorial1. No state here reads another state, so
    /// the declaration order has no effect on initialization results.
    /// </summary>
    public static RoomStateSettings GrappleTutorial3 { get; } = new(
        name: nameof(GrappleTutorial3),
        level: RoomLevelDefinitions.GrappleTutorial3,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GrappleTutorial3,
        enemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial3,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GrappleTutorial3,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Mixed-axis Level state with a null background. Music is the explicit area theme with no data
    /// set.
    /// </summary>
    public static RoomStateSettings PostCrocomireJump { get; } = new(
        name: nameof(PostCrocomireJump),
        level: RoomLevelDefinitions.PostCrocomireJump,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.PostCrocomireJump,
        enemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireJump,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.PostCrocomireJump,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PostCrocomireJump,
        background: null);

    /// <summary>
    /// Room-specific scroll definition. Music is inherited, while GrappleTutorial1 sets the area
    /// theme explicitly.
    /// </summary>
    public static RoomStateSettings GrappleTutorial2 { get; } = new(
        name: nameof(GrappleTutorial2),
        level: RoomLevelDefinitions.GrappleTutorial2,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GrappleTutorial2,
        enemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial2,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.GrappleTutorial2,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GrappleTutorial2,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Sets the area theme explicitly, whereas GrappleTutorial2 and GrappleTutorial3 inherit their
    /// music.
    /// </summary>
    public static RoomStateSettings GrappleTutorial1 { get; } = new(
        name: nameof(GrappleTutorial1),
        level: RoomLevelDefinitions.GrappleTutorial1,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.GrappleTutorial1,
        enemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial1,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GrappleTutorial1,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Elevator track with a null data set, plus a room-specific scroll definition and the shared
    /// vertical cavern background.
    /// </summary>
    public static RoomStateSettings GrappleBeam { get; } = new(
        name: nameof(GrappleBeam),
        level: RoomLevelDefinitions.GrappleBeam,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.GrappleBeam,
        enemyPopulation: RoomEnemyPopulationDefinitions.GrappleBeam,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.GrappleBeam,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GrappleBeam,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// NorfairPurplePatches is shared with PurpleShaft, PurpleFarming, MickeyMouse,
    /// LowerNorfairSpringBallMaze and ThreeMusketeers.
    /// </summary>
    public static RoomStateSettings NorfairReserveTank { get; } = new(
        name: nameof(NorfairReserveTank),
        level: RoomLevelDefinitions.NorfairReserveTank,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.NorfairReserveTank,
        enemyPopulation: RoomEnemyPopulationDefinitions.NorfairReserveTank,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.NorfairReserveTank,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// NorfairBubbles is used only by this state and BubbleMountain.
    /// </summary>
    public static RoomStateSettings GreenBubblesMissiles { get; } = new(
        name: nameof(GreenBubblesMissiles),
        level: RoomLevelDefinitions.GreenBubblesMissiles,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.GreenBubblesMissiles,
        enemyPopulation: RoomEnemyPopulationDefinitions.GreenBubblesMissiles,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.GreenBubblesMissiles,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GreenBubblesMissiles,
        background: LibraryBackgroundDefinitions.NorfairBubbles);

    /// <summary>
    /// Shares NorfairBubbles with GreenBubblesMissiles but uses its own scroll definition.
    /// </summary>
    public static RoomStateSettings BubbleMountain { get; } = new(
        name: nameof(BubbleMountain),
        level: RoomLevelDefinitions.BubbleMountain,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.BubbleMountain,
        enemyPopulation: RoomEnemyPopulationDefinitions.BubbleMountain,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.BubbleMountain,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.BubbleMountain,
        background: LibraryBackgroundDefinitions.NorfairBubbles);

    /// <summary>
    /// Explicit area-theme music with a null data set, on a Placed parallax background.
    /// </summary>
    public static RoomStateSettings SpeedBoosterHall { get; } = new(
        name: nameof(SpeedBoosterHall),
        level: RoomLevelDefinitions.SpeedBoosterHall,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.SpeedBoosterHall,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpeedBoosterHall,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.SpeedBoosterHall,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Elevator track with a null data set. The background is the Bright small-pattern variant, not
    /// the plain one that SpeedBoosterHall uses.
    /// </summary>
    public static RoomStateSettings SpeedBooster { get; } = new(
        name: nameof(SpeedBooster),
        level: RoomLevelDefinitions.SpeedBooster,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.SpeedBooster,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpeedBooster,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.SpeedBooster,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// The only state here with the Level source and parallax on both axes. The background is still
    /// null because the Level/null pairing depends on the source, not on the axis modes.
    /// </summary>
    public static RoomStateSettings SingleChamber { get; } = new(
        name: nameof(SingleChamber),
        level: RoomLevelDefinitions.SingleChamber,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.SingleChamber,
        enemyPopulation: RoomEnemyPopulationDefinitions.SingleChamber,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.SingleChamber,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.SingleChamber,
        background: null);

    /// <summary>
    /// Mixed axes on the Level source, so the background is null. Music is the explicit area theme.
    /// </summary>
    public static RoomStateSettings DoubleChamber { get; } = new(
        name: nameof(DoubleChamber),
        level: RoomLevelDefinitions.DoubleChamber,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.DoubleChamber,
        enemyPopulation: RoomEnemyPopulationDefinitions.DoubleChamber,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.DoubleChamber,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.DoubleChamber,
        background: null);

    /// <summary>
    /// Elevator track with a null data set, on the shared stalactite background.
    /// </summary>
    public static RoomStateSettings WaveBeam { get; } = new(
        name: nameof(WaveBeam),
        level: RoomLevelDefinitions.WaveBeam,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.WaveBeam,
        enemyPopulation: RoomEnemyPopulationDefinitions.WaveBeam,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.WaveBeam,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Same shape as AcidSnakesTunnel and SpikyAcidSnakesTunnel apart from room-specific
    /// definitions.
    /// </summary>
    public static RoomStateSettings SpikyPlatformsTunnel { get; } = new(
        name: nameof(SpikyPlatformsTunnel),
        level: RoomLevelDefinitions.SpikyPlatformsTunnel,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpikyPlatformsTunnel,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpikyPlatformsTunnel,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.SpikyPlatformsTunnel,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Both axes follow the foreground on the Level source, with a null background and a
    /// room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings Volcano { get; } = new(
        name: nameof(Volcano),
        level: RoomLevelDefinitions.Volcano,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Volcano,
        enemyPopulation: RoomEnemyPopulationDefinitions.Volcano,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.Volcano,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Volcano,
        background: null);

    /// <summary>
    /// Same shape as Volcano, including its own scroll definition.
    /// </summary>
    public static RoomStateSettings KronicBoost { get; } = new(
        name: nameof(KronicBoost),
        level: RoomLevelDefinitions.KronicBoost,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.KronicBoost,
        enemyPopulation: RoomEnemyPopulationDefinitions.KronicBoost,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.KronicBoost,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.KronicBoost,
        background: null);

    /// <summary>
    /// Inherited music with a Placed parallax background.
    /// </summary>
    public static RoomStateSettings MagdolliteTunnel { get; } = new(
        name: nameof(MagdolliteTunnel),
        level: RoomLevelDefinitions.MagdolliteTunnel,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.MagdolliteTunnel,
        enemyPopulation: RoomEnemyPopulationDefinitions.MagdolliteTunnel,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.MagdolliteTunnel,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Room-specific scroll definition on the shared purple-patches background.
    /// </summary>
    public static RoomStateSettings PurpleShaft { get; } = new(
        name: nameof(PurpleShaft),
        level: RoomLevelDefinitions.PurpleShaft,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PurpleShaft,
        enemyPopulation: RoomEnemyPopulationDefinitions.PurpleShaft,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.PurpleShaft,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PurpleShaft,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Explicit area-theme music with a null data set.
    /// </summary>
    public static RoomStateSettings LavaDive { get; } = new(
        name: nameof(LavaDive),
        level: RoomLevelDefinitions.LavaDive,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.LavaDive,
        enemyPopulation: RoomEnemyPopulationDefinitions.LavaDive,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LavaDive,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Sets the Upper Norfair data set and track, like BusinessCenter, and unlike the Lower Norfair
    /// pair that starts at AcidStatue.
    /// </summary>
    public static RoomStateSettings LowerNorfairElevator { get; } = new(
        name: nameof(LowerNorfairElevator),
        level: RoomLevelDefinitions.LowerNorfairElevator,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.LowerNorfairElevator,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairElevator,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.LowerNorfairElevator,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairElevator,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Mixed axes on the Level source with a null background, like DoubleChamber, but the music is
    /// inherited.
    /// </summary>
    public static RoomStateSettings UpperNorfairFarming { get; } = new(
        name: nameof(UpperNorfairFarming),
        level: RoomLevelDefinitions.UpperNorfairFarming,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.UpperNorfairFarming,
        enemyPopulation: RoomEnemyPopulationDefinitions.UpperNorfairFarming,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.UpperNorfairFarming,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.UpperNorfairFarming,
        background: null);

    /// <summary>
    /// Inherited music on the shared stalactite background.
    /// </summary>
    public static RoomStateSettings RisingTide { get; } = new(
        name: nameof(RisingTide),
        level: RoomLevelDefinitions.RisingTide,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.RisingTide,
        enemyPopulation: RoomEnemyPopulationDefinitions.RisingTide,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.RisingTide,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Identical in shape to SpikyAcidSnakesTunnel; only the room-specific definitions differ.
    /// </summary>
    public static RoomStateSettings AcidSnakesTunnel { get; } = new(
        name: nameof(AcidSnakesTunnel),
        level: RoomLevelDefinitions.AcidSnakesTunnel,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.AcidSnakesTunnel,
        enemyPopulation: RoomEnemyPopulationDefinitions.AcidSnakesTunnel,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.AcidSnakesTunnel,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Identical in shape to AcidSnakesTunnel.
    /// </summary>
    public static RoomStateSettings SpikyAcidSnakesTunnel { get; } = new(
        name: nameof(SpikyAcidSnakesTunnel),
        level: RoomLevelDefinitions.SpikyAcidSnakesTunnel,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.SpikyAcidSnakesTunnel,
        enemyPopulation: RoomEnemyPopulationDefinitions.SpikyAcidSnakesTunnel,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.SpikyAcidSnakesTunnel,
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Shares BlueRefill graphics with GoldenTorizoEnergyRefill, but the level definition is this
    /// room's own rather than EnergyRefillRoomDoorOnLeft.
    /// </summary>
    public static RoomStateSettings UpperNorfairRefill { get; } = new(
        name: nameof(UpperNorfairRefill),
        level: RoomLevelDefinitions.UpperNorfairRefill,
        graphics: RoomGraphicsSet.BlueRefill,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.UpperNorfairRefill,
        enemyPopulation: RoomEnemyPopulationDefinitions.UpperNorfairRefill,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.UpperNorfairRefill,
        background: null);

    /// <summary>
    /// Fixed on both axes with the Placed source, so it still names a library background.
    /// </summary>
    public static RoomStateSettings PurpleFarming { get; } = new(
        name: nameof(PurpleFarming),
        level: RoomLevelDefinitions.PurpleFarming,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.PurpleFarming,
        enemyPopulation: RoomEnemyPopulationDefinitions.PurpleFarming,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.PurpleFarming,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Level source with both axes following the foreground, and a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings BatCave { get; } = new(
        name: nameof(BatCave),
        level: RoomLevelDefinitions.BatCave,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.BatCave,
        enemyPopulation: RoomEnemyPopulationDefinitions.BatCave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.BatCave,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.BatCave,
        background: null);

    /// <summary>
    /// MapStationRoomDoorOnRight is a generic layout definition, so edits to it would affect any
    /// other state that reuses it. MapStatues graphics appears only here.
    /// </summary>
    public static RoomStateSettings NorfairMap { get; } = new(
        name: nameof(NorfairMap),
        level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        graphics: RoomGraphicsSet.MapStatues,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.NorfairMap,
        enemyPopulation: RoomEnemyPopulationDefinitions.NorfairMap,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.NorfairMap,
        background: null);

    /// <summary>
    /// SaveRoomDoorOnRight is shared with LowerNorfairElevatorSave.
    /// </summary>
    public static RoomStateSettings BubbleMountainSave { get; } = new(
        name: nameof(BubbleMountainSave),
        level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.BubbleMountainSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.BubbleMountainSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.BubbleMountainSave,
        background: null);

    /// <summary>
    /// Horizontal parallax with a Fixed vertical axis, the same mix as MainHall.
    /// </summary>
    public static RoomStateSettings FrogSpeedway { get; } = new(
        name: nameof(FrogSpeedway),
        level: RoomLevelDefinitions.FrogSpeedway,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.FrogSpeedway,
        enemyPopulation: RoomEnemyPopulationDefinitions.FrogSpeedway,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.FrogSpeedway,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.FrogSpeedway,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Fixed horizontally and parallax vertically, the reverse of FrogSpeedway.
    /// </summary>
    public static RoomStateSettings RedPirateShaft { get; } = new(
        name: nameof(RedPirateShaft),
        level: RoomLevelDefinitions.RedPirateShaft,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.RedPirateShaft,
        enemyPopulation: RoomEnemyPopulationDefinitions.RedPirateShaft,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.RedPirateShaft,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.RedPirateShaft,
        background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// SaveRoomDoorsOnBothSides is used only by this state here.
    /// </summary>
    public static RoomStateSettings FrogSave { get; } = new(
        name: nameof(FrogSave),
        level: RoomLevelDefinitions.SaveRoomDoorsOnBothSides,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.FrogSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.FrogSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.FrogSave,
        background: null);

    /// <summary>
    /// Shares SaveRoomDoorOnLeft with PostCrocomireSave and LowerNorfairSave.
    /// </summary>
    public static RoomStateSettings CrocomireSave { get; } = new(
        name: nameof(CrocomireSave),
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.CrocomireSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.CrocomireSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.CrocomireSave,
        background: null);

    /// <summary>
    /// The only save state here with its own scroll definition; the other save rooms use
    /// OpenWithTopAlignedBottomRow. It shares SaveRoomDoorOnRight with BubbleMountainSave and uses
    /// the Upper Norfair music pair.
    /// </summary>
    public static RoomStateSettings LowerNorfairElevatorSave { get; } = new(
        name: nameof(LowerNorfairElevatorSave),
        level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.UpperNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        fx: RoomFxDefinitions.LowerNorfairElevatorSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairElevatorSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.LowerNorfairElevatorSave,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairElevatorSave,
        background: null);

    /// <summary>
    /// The first state in declaration order that sets the Lower Norfair data set and track
    /// together. The same pairing recurs in MainHall, FastRipper, LowerNorfairFarming,
    /// ThreeMusketeers, LowerNorfairFireflea and LowerNorfairSave.
    /// </summary>
    public static RoomStateSettings AcidStatue { get; } = new(
        name: nameof(AcidStatue),
        level: RoomLevelDefinitions.AcidStatue,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.AcidStatue,
        enemyPopulation: RoomEnemyPopulationDefinitions.AcidStatue,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.AcidStatue,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.AcidStatue,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Horizontal parallax with a Fixed vertical axis. NorfairCavernVerticalRuins is shared with
    /// FastRipper and Pillar.
    /// </summary>
    public static RoomStateSettings MainHall { get; } = new(
        name: nameof(MainHall),
        level: RoomLevelDefinitions.MainHall,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.MainHall,
        enemyPopulation: RoomEnemyPopulationDefinitions.MainHall,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.MainHall,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.MainHall,
        background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// Among the states here that play the Elevator track, this is the only one that also passes a
    /// data set. The others, including GoldenTorizoWhenAreaTorizoDead, pass null. The data set is
    /// shared only with RidleyDefault.
    /// </summary>
    public static RoomStateSettings GoldenTorizoDefault { get; } = new(
        name: nameof(GoldenTorizoDefault),
        level: RoomLevelDefinitions.GoldenTorizo,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.RidleyAndDraygonBattles,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.GoldenTorizo,
        enemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizo,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.GoldenTorizo,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GoldenTorizo,
        background: null);

    /// <summary>
    /// Only the data set differs from GoldenTorizoDefault: here it is null while the track is still
    /// Elevator. Level, FX, enemy population, scroll, room objects and the mixed background axes
    /// are shared, so edits to those fields have to be made in both states.
    /// </summary>
    public static RoomStateSettings GoldenTorizoWhenAreaTorizoDead { get; } = new(
        name: nameof(GoldenTorizoWhenAreaTorizoDead),
        level: RoomLevelDefinitions.GoldenTorizo,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.GoldenTorizo,
        enemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizo,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.GoldenTorizo,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GoldenTorizo,
        background: null);

    /// <summary>
    /// Explicit Lower Norfair music pair on the vertical-ruins background.
    /// </summary>
    public static RoomStateSettings FastRipper { get; } = new(
        name: nameof(FastRipper),
        level: RoomLevelDefinitions.FastRipper,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.FastRipper,
        enemyPopulation: RoomEnemyPopulationDefinitions.FastRipper,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.FastRipper,
        background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// EnergyRefillRoomDoorOnLeft is a generic layout definition. Music has a null data set and the
    /// Elevator track.
    /// </summary>
    public static RoomStateSettings GoldenTorizoEnergyRefill { get; } = new(
        name: nameof(GoldenTorizoEnergyRefill),
        level: RoomLevelDefinitions.EnergyRefillRoomDoorOnLeft,
        graphics: RoomGraphicsSet.BlueRefill,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.GoldenTorizoEnergyRefill,
        enemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizoEnergyRefill,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.GoldenTorizoEnergyRefill,
        background: null);

    /// <summary>
    /// Default state of the pair with RidleyWhenAreaBossDead. Its data set and track differ from
    /// each other in name, and they are given together. The background is Fixed horizontally and
    /// parallax vertically, the reverse of the mixed rooms that follow the foreground vertically.
    /// </summary>
    public static RoomStateSettings RidleyDefault { get; } = new(
        name: nameof(RidleyDefault),
        level: RoomLevelDefinitions.Ridley,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.RidleyAndDraygonBattles,
            change: RoomMusicTrack.Plays(MusicTrack.StatueHall)),
        fx: RoomFxDefinitions.Ridley,
        enemyPopulation: RoomEnemyPopulationDefinitions.Ridley,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Ridley,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Ridley,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Differs from RidleyDefault only in music: a null data set and the Elevator track instead of
    /// the battle data set with StatueHall. Every other field points at the same definitions as the
    /// default state, so the two must be kept in step.
    /// </summary>
    public static RoomStateSettings RidleyWhenAreaBossDead { get; } = new(
        name: nameof(RidleyWhenAreaBossDead),
        level: RoomLevelDefinitions.Ridley,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.Ridley,
        enemyPopulation: RoomEnemyPopulationDefinitions.Ridley,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Ridley,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Ridley,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// NorfairRoomStatues is shared with Plowerhouse and MetalPirates.
    /// </summary>
    public static RoomStateSettings LowerNorfairFarming { get; } = new(
        name: nameof(LowerNorfairFarming),
        level: RoomLevelDefinitions.LowerNorfairFarming,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.LowerNorfairFarming,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairFarming,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairFarming,
        background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// NorfairVerticalPatternBrick is used only by this state here.
    /// </summary>
    public static RoomStateSettings FastPillarsSetup { get; } = new(
        name: nameof(FastPillarsSetup),
        level: RoomLevelDefinitions.FastPillarsSetup,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.FastPillarsSetup,
        enemyPopulation: RoomEnemyPopulationDefinitions.FastPillarsSetup,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.FastPillarsSetup,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.FastPillarsSetup,
        background: LibraryBackgroundDefinitions.NorfairVerticalPatternBrick);

    /// <summary>
    /// Room-specific scroll definition on the shared purple-patches background.
    /// </summary>
    public static RoomStateSettings MickeyMouse { get; } = new(
        name: nameof(MickeyMouse),
        level: RoomLevelDefinitions.MickeyMouse,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.MickeyMouse,
        enemyPopulation: RoomEnemyPopulationDefinitions.MickeyMouse,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.MickeyMouse,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.MickeyMouse,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Shares the vertical-ruins background with MainHall and FastRipper.
    /// </summary>
    public static RoomStateSettings Pillar { get; } = new(
        name: nameof(Pillar),
        level: RoomLevelDefinitions.Pillar,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Pillar,
        enemyPopulation: RoomEnemyPopulationDefinitions.Pillar,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Pillar,
        background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// Shares NorfairRoomStatues with LowerNorfairFarming and MetalPirates.
    /// </summary>
    public static RoomStateSettings Plowerhouse { get; } = new(
        name: nameof(Plowerhouse),
        level: RoomLevelDefinitions.Plowerhouse,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Plowerhouse,
        enemyPopulation: RoomEnemyPopulationDefinitions.Plowerhouse,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Plowerhouse,
        background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// NorfairCavernHorizontalRuins is used only by this state here.
    /// </summary>
    public static RoomStateSettings WorstRoomInTheGame { get; } = new(
        name: nameof(WorstRoomInTheGame),
        level: RoomLevelDefinitions.WorstRoomInTheGame,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.WorstRoomInTheGame,
        enemyPopulation: RoomEnemyPopulationDefinitions.WorstRoomInTheGame,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.WorstRoomInTheGame,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.WorstRoomInTheGame,
        background: LibraryBackgroundDefinitions.NorfairCavernHorizontalRuins);

    /// <summary>
    /// Inherited music on the plain small-pattern background.
    /// </summary>
    public static RoomStateSettings Amphitheatre { get; } = new(
        name: nameof(Amphitheatre),
        level: RoomLevelDefinitions.Amphitheatre,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Amphitheatre,
        enemyPopulation: RoomEnemyPopulationDefinitions.Amphitheatre,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Amphitheatre,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Explicit area-theme music with a null data set, plus a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings LowerNorfairSpringBallMaze { get; } = new(
        name: nameof(LowerNorfairSpringBallMaze),
        level: RoomLevelDefinitions.LowerNorfairSpringBallMaze,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.PlaysAreaTheme),
        fx: RoomFxDefinitions.LowerNorfairSpringBallMaze,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairSpringBallMaze,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.LowerNorfairSpringBallMaze,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairSpringBallMaze,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Shares NorfairCavernRoomPillars with the Ridley states, AcidStatue, Wasteland,
    /// RidleyEnergyTank and ScrewAttack.
    /// </summary>
    public static RoomStateSettings LowerNorfairEscapePowerBombs { get; } = new(
        name: nameof(LowerNorfairEscapePowerBombs),
        level: RoomLevelDefinitions.LowerNorfairEscapePowerBombs,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.LowerNorfairEscapePowerBombs,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairEscapePowerBombs,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairEscapePowerBombs,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Room-specific scroll definition on the plain small-pattern background.
    /// </summary>
    public static RoomStateSettings RedKihunterShaft { get; } = new(
        name: nameof(RedKihunterShaft),
        level: RoomLevelDefinitions.RedKihunterShaft,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.RedKihunterShaft,
        enemyPopulation: RoomEnemyPopulationDefinitions.RedKihunterShaft,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.RedKihunterShaft,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.RedKihunterShaft,
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Room-specific scroll definition on the shared room-pillars background.
    /// </summary>
    public static RoomStateSettings Wasteland { get; } = new(
        name: nameof(Wasteland),
        level: RoomLevelDefinitions.Wasteland,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.Wasteland,
        enemyPopulation: RoomEnemyPopulationDefinitions.Wasteland,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.Wasteland,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.Wasteland,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Shares NorfairRoomStatues with LowerNorfairFarming and Plowerhouse.
    /// </summary>
    public static RoomStateSettings MetalPirates { get; } = new(
        name: nameof(MetalPirates),
        level: RoomLevelDefinitions.MetalPirates,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.MetalPirates,
        enemyPopulation: RoomEnemyPopulationDefinitions.MetalPirates,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.MetalPirates,
        background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// Explicit Lower Norfair music pair with a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings ThreeMusketeers { get; } = new(
        name: nameof(ThreeMusketeers),
        level: RoomLevelDefinitions.ThreeMusketeers,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.ThreeMusketeers,
        enemyPopulation: RoomEnemyPopulationDefinitions.ThreeMusketeers,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.ThreeMusketeers,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.ThreeMusketeers,
        background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Fixed on both axes with the Placed source, so a library background is still named.
    /// </summary>
    public static RoomStateSettings RidleyEnergyTank { get; } = new(
        name: nameof(RidleyEnergyTank),
        level: RoomLevelDefinitions.RidleyEnergyTank,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: RoomMusic.Inherited,
        fx: RoomFxDefinitions.RidleyEnergyTank,
        enemyPopulation: RoomEnemyPopulationDefinitions.RidleyEnergyTank,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.Fixed,
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.RidleyEnergyTank,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Fixed horizontally and parallax vertically, like the Ridley states. Music is the Elevator
    /// track with a null data set.
    /// </summary>
    public static RoomStateSettings ScrewAttack { get; } = new(
        name: nameof(ScrewAttack),
        level: RoomLevelDefinitions.ScrewAttack,
        graphics: RoomGraphicsSet.HeatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: null,
            change: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        fx: RoomFxDefinitions.ScrewAttack,
        enemyPopulation: RoomEnemyPopulationDefinitions.ScrewAttack,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.Fixed,
            vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            source: RoomBackgroundSource.Placed),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.ScrewAttack,
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Unheated graphics with the explicit Lower Norfair music pair, on the Level source with a
    /// null background.
    /// </summary>
    public static RoomStateSettings LowerNorfairFireflea { get; } = new(
        name: nameof(LowerNorfairFireflea),
        level: RoomLevelDefinitions.LowerNorfairFireflea,
        graphics: RoomGraphicsSet.UnheatedNorfair,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.LowerNorfairFireflea,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairFireflea,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.LowerNorfairFireflea,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairFireflea,
        background: null);

    /// <summary>
    /// The only save state here that sets the Lower Norfair music pair; the others set the Upper
    /// Norfair pair. It shares SaveRoomDoorOnLeft with PostCrocomireSave and CrocomireSave.
    /// </summary>
    public static RoomStateSettings LowerNorfairSave { get; } = new(
        name: nameof(LowerNorfairSave),
        level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        graphics: RoomGraphicsSet.SaveStation,
        music: new RoomMusic(
            areaMusicDataSet: MusicDataSet.LowerNorfair,
            change: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        fx: RoomFxDefinitions.LowerNorfairSave,
        enemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairSave,
        backgroundScroll: new BackgroundScrollModes(
            horizontal: BackgroundAxisScroll.FollowsForeground,
            vertical: BackgroundAxisScroll.FollowsForeground,
            source: RoomBackgroundSource.Level),
        scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        xray: null,
        mainBehavior: RoomMainBehavior.None,
        roomObjects: RoomObjectPopulationDefinitions.LowerNorfairSave,
        background: null);

}
