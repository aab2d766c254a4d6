/*
 * Declares each Crateria room state as a get-only static RoomStateSettings property, built once
 * when the class is initialized and returned as that same instance on every read. Every state is
 * assembled from named arguments that point at definitions in other classes: level, graphics set,
 * music, effects, enemy and object populations, background scroll modes, scroll layout, optional
 * x-ray overlay, main and setup behaviors, and background. States for one room share a Level and
 * most other arguments, and differ in music, effects, populations or behaviors. No initializer
 * reads another property of this class, so their textual order does not change any value. Name
 * comes from nameof, so it stays equal to the property name after a rename.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.World.RoomStates;

public static partial class CrateriaRoomStateDefinitions
{
    /// <summary>
    /// Baseline for the four LandingSite states. The three after it keep its Level, graphics set,
    /// scroll layout, background and background scroll modes, so a change to any of those here must
    /// be copied by hand to keep the room consistent. Horizontal parallax is ParallaxRate.Of(1, 2)
    /// while the vertical axis stays Fixed. Every state whose background is a ScrollingSky library
    /// entry uses that pairing, and so does Statues. Here the ScrollingSkyLand main behavior runs
    /// with the SpawnScrollingSkyBands setup.
    /// </summary>
    public static RoomStateSettings LandingSiteDefault { get; } = new(
        Name: nameof(LandingSiteDefault),
        Level: RoomLevelDefinitions.LandingSite,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.EmptyCrateria, RoomMusicTrack.Plays(MusicTrack.CrateriaArrival)),
        Fx: Fx.RoomFxDefinitions.LandingSiteRain,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LandingSiteBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.LandingSite,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyLand,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.LandingSiteBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyLandingSite,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Matches LandingSiteDefault in every argument except Name and the music track. The track
    /// becomes CrateriaArrivalZebesAwake while the EmptyCrateria data set is kept. Enemies and
    /// objects still come from the BeforeTimebomb populations.
    /// </summary>
    public static RoomStateSettings LandingSiteWhenZebesAwake { get; } = new(
        Name: nameof(LandingSiteWhenZebesAwake),
        Level: RoomLevelDefinitions.LandingSite,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.EmptyCrateria, RoomMusicTrack.Plays(MusicTrack.CrateriaArrivalZebesAwake)),
        Fx: Fx.RoomFxDefinitions.LandingSiteRain,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LandingSiteBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.LandingSite,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyLand,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.LandingSiteBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyLandingSite,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Switches music to the UpperCrateria data set with SamusTheme and uses its own
    /// LandingSiteWithPowerBombs effect. It keeps the BeforeTimebomb enemy and object populations
    /// and the same scrolling-sky main and setup behaviors as LandingSiteDefault, so only sound and
    /// effect set it apart.
    /// </summary>
    public static RoomStateSettings LandingSiteWithPowerBombs { get; } = new(
        Name: nameof(LandingSiteWithPowerBombs),
        Level: RoomLevelDefinitions.LandingSite,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.UpperCrateria, RoomMusicTrack.Plays(MusicTrack.SamusTheme)),
        Fx: Fx.RoomFxDefinitions.LandingSiteWithPowerBombs,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LandingSiteBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.LandingSite,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyLand,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.LandingSiteBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyLandingSite,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Keeps the landing-site level, background, scroll layout and scroll modes but replaces the
    /// other pieces. It takes timebomb-specific effect, enemy and object populations,
    /// ScrollingSkyLandWithEscapeExplosions as main behavior, and LandSkyWithLandingSiteQuake in
    /// place of SpawnScrollingSkyBands. Music is RoomMusic.Inherited, so unlike the other three
    /// landing-site states it names no data set or track.
    /// </summary>
    public static RoomStateSettings LandingSiteWhenZebesTimebombSet { get; } = new(
        Name: nameof(LandingSiteWhenZebesTimebombSet),
        Level: RoomLevelDefinitions.LandingSite,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.LandingSiteWhenZebesTimebombSet,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LandingSiteWhenZebesTimebombSet,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.LandingSite,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyLandWithEscapeExplosions,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.LandingSiteWhenZebesTimebombSet,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyLandingSite,
        SetupBehavior: RoomSetupBehavior.LandSkyWithLandingSiteQuake);

    /// <summary>
    /// Uses the values that recur most across this class: ParallaxRate.Of(3, 4) on both axes from a
    /// Placed library background, the OpenWithTopAlignedBottomRow scroll layout, inherited music,
    /// no x-ray overlay, and None for both main and setup behavior. Its background is
    /// CrateriaHorizontalPatternRocks.
    /// </summary>
    public static RoomStateSettings GauntletEntranceDefault { get; } = new(
        Name: nameof(GauntletEntranceDefault),
        Level: RoomLevelDefinitions.GauntletEntrance,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.GauntletEntrance,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GauntletEntrance,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.GauntletEntrance,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaHorizontalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Identical to GauntletEntranceDefault apart from Name and music. Instead of inheriting, it
    /// names the LowerCrateria data set and track. The effect and both populations are the same
    /// GauntletEntrance definitions.
    /// </summary>
    public static RoomStateSettings GauntletEntranceWhenZebesAwake { get; } = new(
        Name: nameof(GauntletEntranceWhenZebesAwake),
        Level: RoomLevelDefinitions.GauntletEntrance,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.GauntletEntrance,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GauntletEntrance,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.GauntletEntrance,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaHorizontalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// First of three Parlor states that share the Level, the Parlor scroll layout, the
    /// CrateriaRocks background and 3/4 parallax on both axes. ParlorWhenZebesAwake reuses its
    /// ParlorBeforeTimebomb object population, while the effect and enemy population here are the
    /// Default-specific ones.
    /// </summary>
    public static RoomStateSettings ParlorDefault { get; } = new(
        Name: nameof(ParlorDefault),
        Level: RoomLevelDefinitions.Parlor,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.ParlorDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ParlorDefault,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Parlor,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ParlorBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Names LowerCrateria music from the LowerCrateria data set and takes its own effect and enemy
    /// population. Its ObjectPopulation is still ParlorBeforeTimebomb, the one ParlorDefault uses,
    /// so editing that population changes both states.
    /// </summary>
    public static RoomStateSettings ParlorWhenZebesAwake { get; } = new(
        Name: nameof(ParlorWhenZebesAwake),
        Level: RoomLevelDefinitions.Parlor,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.ParlorWhenZebesAwake,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ParlorWhenZebesAwake,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Parlor,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ParlorBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Returns to inherited music and swaps in timebomb-specific effect, enemy and object
    /// populations. Main behavior is ShakeScreenWithRandomExplosions, combined with the
    /// OpenRescuedAnimalsPassageAndQuake setup behavior. The other two Parlor states use None for
    /// both.
    /// </summary>
    public static RoomStateSettings ParlorWhenZebesTimebombSet { get; } = new(
        Name: nameof(ParlorWhenZebesTimebombSet),
        Level: RoomLevelDefinitions.Parlor,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.ParlorWhenZebesTimebombSet,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ParlorWhenZebesTimebombSet,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Parlor,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ShakeScreenWithRandomExplosions,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ParlorWhenZebesTimebombSet,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.OpenRescuedAnimalsPassageAndQuake);

    /// <summary>
    /// The only state for its level. It runs the ScrollingSkyLand main behavior with 3/4 parallax
    /// on both axes, the CrateriaRocks background and no setup behavior. So ScrollingSkyLand
    /// appears here without the sky-band setup, sky background and 1/2 horizontal parallax that go
    /// with it in the landing-site states.
    /// </summary>
    public static RoomStateSettings CrateriaPowerBombs { get; } = new(
        Name: nameof(CrateriaPowerBombs),
        Level: RoomLevelDefinitions.CrateriaPowerBombs,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.CrateriaPowerBombs,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaPowerBombs,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.CrateriaPowerBombs,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyLand,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaPowerBombs,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Built on the level named SaveRoomDoorOnRight and the SaveStation graphics set, and it names
    /// LowerCrateria music. Background scrolling follows the foreground on both axes from the Level
    /// source, and Background is null. Every state here that uses the Level source also passes a
    /// null Background, while each Placed state names a library background.
    /// </summary>
    public static RoomStateSettings CrateriaSave { get; } = new(
        Name: nameof(CrateriaSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.CrateriaSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaSave,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaSave,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Keeps the landing-site background layout: 1/2 horizontal parallax with a Fixed vertical
    /// axis, a ScrollingSky background and the SpawnScrollingSkyBands setup. Its main behavior,
    /// though, is ScrollingSkyOcean. Music names UpperCrateria with SamusTheme explicitly rather
    /// than inheriting.
    /// </summary>
    public static RoomStateSettings WestOcean { get; } = new(
        Name: nameof(WestOcean),
        Level: RoomLevelDefinitions.WestOcean,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.UpperCrateria, RoomMusicTrack.Plays(MusicTrack.SamusTheme)),
        Fx: Fx.RoomFxDefinitions.WestOcean,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WestOcean,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.WestOcean,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyOcean,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.WestOcean,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyWestOcean,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Uses the recurring layout: 3/4 parallax on both axes, OpenWithTopAlignedBottomRow, no
    /// behaviors and inherited music. Its background is CrateriaHorizontalPatternRocks, which the
    /// Gauntlet entrance and energy tank states also use.
    /// </summary>
    public static RoomStateSettings BowlingAlleyPath { get; } = new(
        Name: nameof(BowlingAlleyPath),
        Level: RoomLevelDefinitions.BowlingAlleyPath,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.BowlingAlleyPath,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BowlingAlleyPath,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.BowlingAlleyPath,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaHorizontalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Builds music from a null data set and RoomMusicTrack.PlaysAreaTheme instead of a named
    /// track. The same form appears in ForgottenHighwayElbow, PitDefault, LowerMushrooms and
    /// GreenPiratesShaft. The effect is CrateriaKihunters while the enemy and object populations
    /// use CrateriaKihunter without the trailing s, so search for both spellings when tracing this
    /// room.
    /// </summary>
    public static RoomStateSettings CrateriaKihunter { get; } = new(
        Name: nameof(CrateriaKihunter),
        Level: RoomLevelDefinitions.CrateriaKihunter,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: Fx.RoomFxDefinitions.CrateriaKihunters,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaKihunter,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.CrateriaKihunter,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaKihunter,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the LowerCrateria graphics set, whereas ForgottenHighwayKagos and ForgottenHighwayElbow
    /// use UpperCrateria. Music names the LowerCrateria data set with the Elevator track;
    /// RedBrinstarElevator plays the same track but passes null for the data set. The
    /// CrateriaElevator background is shared with RedBrinstarElevator.
    /// </summary>
    public static RoomStateSettings ForgottenHighwayElevator { get; } = new(
        Name: nameof(ForgottenHighwayElevator),
        Level: RoomLevelDefinitions.ForgottenHighwayElevator,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.ForgottenHighwayElevator,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ForgottenHighwayElevator,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.ForgottenHighwayElevator,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ForgottenHighwayElevator,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaElevator,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Mirrors WestOcean argument for argument except for the east-side level, effect, populations,
    /// scroll layout and ScrollingSkyEastOcean background. Music, scroll modes and both behaviors
    /// take the same values as in WestOcean.
    /// </summary>
    public static RoomStateSettings EastOcean { get; } = new(
        Name: nameof(EastOcean),
        Level: RoomLevelDefinitions.EastOcean,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.UpperCrateria, RoomMusicTrack.Plays(MusicTrack.SamusTheme)),
        Fx: Fx.RoomFxDefinitions.EastOcean,
        EnemyPopulation: RoomEnemyPopulationDefinitions.EastOcean,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.EastOcean,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyOcean,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.EastOcean,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyEastOcean,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Uses the AllOpen scroll layout, which only this state and CrabMaze take here. Its
    /// CrateriaVerticalPatternRocks background is shared with ForgottenHighwayElbow, and music is
    /// inherited.
    /// </summary>
    public static RoomStateSettings ForgottenHighwayKagos { get; } = new(
        Name: nameof(ForgottenHighwayKagos),
        Level: RoomLevelDefinitions.ForgottenHighwayKagos,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.ForgottenHighwayKagos,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ForgottenHighwayKagos,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.AllOpen,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ForgottenHighwayKagos,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaVerticalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the recurring 3/4 layout with inherited music and no behaviors, and CrateriaRocks as
    /// background. Like ForgottenHighwayKagos, it takes AllOpen instead of a room-specific scroll
    /// layout or OpenWithTopAlignedBottomRow.
    /// </summary>
    public static RoomStateSettings CrabMaze { get; } = new(
        Name: nameof(CrabMaze),
        Level: RoomLevelDefinitions.CrabMaze,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.CrabMaze,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrabMaze,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.AllOpen,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrabMaze,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Requests the area theme with a null data set, as CrateriaKihunter does, rather than
    /// inheriting music. It has its own scroll layout and shares CrateriaVerticalPatternRocks with
    /// ForgottenHighwayKagos.
    /// </summary>
    public static RoomStateSettings ForgottenHighwayElbow { get; } = new(
        Name: nameof(ForgottenHighwayElbow),
        Level: RoomLevelDefinitions.ForgottenHighwayElbow,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: Fx.RoomFxDefinitions.ForgottenHighwayElbow,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ForgottenHighwayElbow,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.ForgottenHighwayElbow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ForgottenHighwayElbow,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaVerticalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// One of six states whose background follows the foreground on both axes from the Level source
    /// with a null Background. The others are CrateriaSave, both ElevatorToBlueBrinstar states,
    /// GreenBrinstarElevator and CrateriaMap. Music is inherited.
    /// </summary>
    public static RoomStateSettings CrateriaTube { get; } = new(
        Name: nameof(CrateriaTube),
        Level: RoomLevelDefinitions.CrateriaTube,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.CrateriaTube,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaTube,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaTube,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the recurring settings in full: inherited music, 3/4 parallax on both axes from a
    /// Placed background, the OpenWithTopAlignedBottomRow scroll layout, no x-ray overlay and None
    /// for both behaviors. Its background is CrateriaRocks.
    /// </summary>
    public static RoomStateSettings Moat { get; } = new(
        Name: nameof(Moat),
        Level: RoomLevelDefinitions.Moat,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.Moat,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Moat,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.Moat,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Elevator track with a null data set, the same arguments given in
    /// ElevatorToBlueBrinstarWithMorphBallAndMissiles and BombTorizoWhenAreaTorizoDead. It uses the
    /// LowerCrateria graphics set and shares the CrateriaElevator background with
    /// ForgottenHighwayElevator.
    /// </summary>
    public static RoomStateSettings RedBrinstarElevator { get; } = new(
        Name: nameof(RedBrinstarElevator),
        Level: RoomLevelDefinitions.RedBrinstarElevator,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.RedBrinstarElevator,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedBrinstarElevator,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.RedBrinstarElevator,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.RedBrinstarElevator,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaElevator,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Shares the CrateriaHorizontalPatternRocks background with the two Gauntlet entrance states.
    /// It uses its own GauntletEnergyTank scroll layout instead of OpenWithTopAlignedBottomRow, and
    /// music is inherited.
    /// </summary>
    public static RoomStateSettings GauntletEnergyTank { get; } = new(
        Name: nameof(GauntletEnergyTank),
        Level: RoomLevelDefinitions.GauntletEnergyTank,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.GauntletEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GauntletEnergyTank,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.GauntletEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.GauntletEnergyTank,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaHorizontalPatternRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the ocean scrolling-sky setup: 1/2 horizontal parallax, Fixed vertical, the
    /// ScrollingSkyOcean main behavior and the SpawnScrollingSkyBands setup, with the
    /// ScrollingSkyPreBowling background. Where WestOcean and EastOcean each name their own scroll
    /// layout, this state takes the generic OpenWithTopAlignedBottomRow.
    /// </summary>
    public static RoomStateSettings PreBowling { get; } = new(
        Name: nameof(PreBowling),
        Level: RoomLevelDefinitions.PreBowling,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.UpperCrateria,
        Music: new RoomMusic(MusicDataSet.UpperCrateria, RoomMusicTrack.Plays(MusicTrack.SamusTheme)),
        Fx: Fx.RoomFxDefinitions.PreBowling,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PreBowling,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ScrollingSkyOcean,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.PreBowling,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.ScrollingSkyPreBowling,
        SetupBehavior: RoomSetupBehavior.SpawnScrollingSkyBands);

    /// <summary>
    /// Uses the OldTourian graphics set, which the other two Climb states replace with
    /// LowerCrateria; PitDefault is the only other state here on OldTourian. Its
    /// ClimbBeforeTimebomb object population is shared with ClimbWhenZebesAwake.
    /// </summary>
    public static RoomStateSettings ClimbDefault { get; } = new(
        Name: nameof(ClimbDefault),
        Level: RoomLevelDefinitions.Climb,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.OldTourian,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.ClimbDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ClimbDefault,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Climb,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ClimbBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Differs from ClimbDefault in four ways: the LowerCrateria graphics set, named LowerCrateria
    /// music, and its own effect and enemy population. It keeps ClimbBeforeTimebomb objects, the
    /// Climb scroll layout and the CrateriaMechanical background.
    /// </summary>
    public static RoomStateSettings ClimbWhenZebesAwake { get; } = new(
        Name: nameof(ClimbWhenZebesAwake),
        Level: RoomLevelDefinitions.Climb,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.ClimbWhenZebesAwake,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ClimbWhenZebesAwake,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Climb,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ClimbBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Plays the Escape track from the RidleyAndDraygonBattles data set, the same pair
    /// FlywayWhenZebesTimebombSet names. Main behavior is ShakeScreenWithRandomExplosions and setup
    /// is AutoDestroyWallDuringEscape. The effect, enemy and object populations are all
    /// timebomb-specific.
    /// </summary>
    public static RoomStateSettings ClimbWhenZebesTimebombSet { get; } = new(
        Name: nameof(ClimbWhenZebesTimebombSet),
        Level: RoomLevelDefinitions.Climb,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.RidleyAndDraygonBattles, RoomMusicTrack.Plays(MusicTrack.Escape)),
        Fx: Fx.RoomFxDefinitions.ClimbWhenZebesTimebombSet,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ClimbWhenZebesTimebombSet,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Climb,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ShakeScreenWithRandomExplosions,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ClimbWhenZebesTimebombSet,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.AutoDestroyWallDuringEscape);

    /// <summary>
    /// Runs on the OldTourian graphics set like ClimbDefault and requests the area theme with a
    /// null data set rather than naming a track. Its effect, enemy and object populations are all
    /// Pit default definitions, none shared with PitWithMorphBallAndMissiles.
    /// </summary>
    public static RoomStateSettings PitDefault { get; } = new(
        Name: nameof(PitDefault),
        Level: RoomLevelDefinitions.Pit,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.OldTourian,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: Fx.RoomFxDefinitions.PitDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PitDefault,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Pit,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.PitDefault,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Switches Pit to the LowerCrateria graphics set and LowerCrateria music, and replaces the
    /// effect, enemy and object populations with its own. It keeps the Pit scroll layout, the
    /// parallax and the CrateriaMechanical background from PitDefault.
    /// </summary>
    public static RoomStateSettings PitWithMorphBallAndMissiles { get; } = new(
        Name: nameof(PitWithMorphBallAndMissiles),
        Level: RoomLevelDefinitions.Pit,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.PitWithMorphBallAndMissiles,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PitWithMorphBallAndMissiles,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Pit,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.PitWithMorphBallAndMissiles,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Names the EmptyCrateria data set with the CrateriaArrival track, the same pair
    /// LandingSiteDefault uses. The background follows the foreground from the Level source with no
    /// library background. The ElevatorToBlueBrinstar enemy and object populations are shared with
    /// the other state for this room.
    /// </summary>
    public static RoomStateSettings ElevatorToBlueBrinstarDefault { get; } = new(
        Name: nameof(ElevatorToBlueBrinstarDefault),
        Level: RoomLevelDefinitions.ElevatorToBlueBrinstar,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.EmptyCrateria, RoomMusicTrack.Plays(MusicTrack.CrateriaArrival)),
        Fx: Fx.RoomFxDefinitions.ElevatorToBlueBrinstarDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ElevatorToBlueBrinstar,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.ElevatorToBlueBrinstar,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ElevatorToBlueBrinstar,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Differs from ElevatorToBlueBrinstarDefault only in Name, effect and music; the music plays
    /// the Elevator track with a null data set. Both populations, the scroll layout and the
    /// background handling are identical.
    /// </summary>
    public static RoomStateSettings ElevatorToBlueBrinstarWithMorphBallAndMissiles { get; } = new(
        Name: nameof(ElevatorToBlueBrinstarWithMorphBallAndMissiles),
        Level: RoomLevelDefinitions.ElevatorToBlueBrinstar,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.ElevatorToBlueBrinstarWithMorphBallAndMissiles,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ElevatorToBlueBrinstar,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.ElevatorToBlueBrinstar,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.ElevatorToBlueBrinstar,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Pairs the RidleyAndDraygonBattles data set with the Elevator track, a combination found only
    /// here. It uses BeforeTimebomb enemy and object populations, the BombTorizo effect and the
    /// CrateriaMechanical background, with no behaviors.
    /// </summary>
    public static RoomStateSettings BombTorizoDefault { get; } = new(
        Name: nameof(BombTorizoDefault),
        Level: RoomLevelDefinitions.BombTorizo,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.RidleyAndDraygonBattles, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.BombTorizo,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BombTorizoBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.BombTorizoBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Identical to BombTorizoDefault except for Name and music, which keeps the Elevator track but
    /// passes null for the data set. The effect and both populations are still the BombTorizo and
    /// BeforeTimebomb definitions.
    /// </summary>
    public static RoomStateSettings BombTorizoWhenAreaTorizoDead { get; } = new(
        Name: nameof(BombTorizoWhenAreaTorizoDead),
        Level: RoomLevelDefinitions.BombTorizo,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.BombTorizo,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BombTorizoBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.BombTorizoBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// The only state in this class with a non-null XrayOverlay, BombTorizoAnimalEscapeBlocks;
    /// every other state passes null. It also takes ShakeScreenWithRandomExplosions as main
    /// behavior, TurnWallIntoShotBlocksDuringEscape as setup, inherited music, and
    /// timebomb-specific effect and populations.
    /// </summary>
    public static RoomStateSettings BombTorizoWhenZebesTimebombSet { get; } = new(
        Name: nameof(BombTorizoWhenZebesTimebombSet),
        Level: RoomLevelDefinitions.BombTorizo,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.BombTorizoWhenZebesTimebombSet,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BombTorizoWhenZebesTimebombSet,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: Rooms.Xray.XrayRoomOverlayDefinitions.BombTorizoAnimalEscapeBlocks,
        MainBehavior: RoomMainBehavior.ShakeScreenWithRandomExplosions,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.BombTorizoWhenZebesTimebombSet,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.TurnWallIntoShotBlocksDuringEscape);

    /// <summary>
    /// Names LowerCrateria music explicitly. It uses the BeforeTimebomb enemy and object
    /// populations, the Flyway effect and the CrateriaBrickRoomWallArtDark background.
    /// </summary>
    public static RoomStateSettings FlywayDefault { get; } = new(
        Name: nameof(FlywayDefault),
        Level: RoomLevelDefinitions.Flyway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.Flyway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FlywayBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FlywayBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoomWallArtDark,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Every argument other than Name equals the one in FlywayDefault, including music, effect and
    /// both BeforeTimebomb populations. So the two states build the same room settings under
    /// different names, and a change meant for both must be made in both.
    /// </summary>
    public static RoomStateSettings FlywayWhenAreaTorizoDead { get; } = new(
        Name: nameof(FlywayWhenAreaTorizoDead),
        Level: RoomLevelDefinitions.Flyway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.LowerCrateria)),
        Fx: Fx.RoomFxDefinitions.Flyway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FlywayBeforeTimebomb,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FlywayBeforeTimebomb,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoomWallArtDark,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses Escape music from RidleyAndDraygonBattles and ShakeScreenWithRandomExplosions, like
    /// ClimbWhenZebesTimebombSet, with timebomb-specific effect and populations. Its SetupBehavior
    /// is None, whereas the Parlor, Climb and BombTorizo timebomb states each name a setup
    /// behavior.
    /// </summary>
    public static RoomStateSettings FlywayWhenZebesTimebombSet { get; } = new(
        Name: nameof(FlywayWhenZebesTimebombSet),
        Level: RoomLevelDefinitions.Flyway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.RidleyAndDraygonBattles, RoomMusicTrack.Plays(MusicTrack.Escape)),
        Fx: Fx.RoomFxDefinitions.FlywayWhenZebesTimebombSet,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FlywayWhenZebesTimebombSet,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.ShakeScreenWithRandomExplosions,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FlywayWhenZebesTimebombSet,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoomWallArtDark,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses NoEffect, the effect several states here share. Its background is
    /// CrateriaBrickRoomWallArt, distinct from the Dark variant the Flyway states use.
    /// </summary>
    public static RoomStateSettings PreMapFlyway { get; } = new(
        Name: nameof(PreMapFlyway),
        Level: RoomLevelDefinitions.PreMapFlyway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PreMapFlyway,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.PreMapFlyway,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoomWallArt,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the recurring 3/4 layout with inherited music, NoEffect and no behaviors. Its
    /// CrateriaPurpleRocks background is shared only with LowerMushrooms.
    /// </summary>
    public static RoomStateSettings Terminator { get; } = new(
        Name: nameof(Terminator),
        Level: RoomLevelDefinitions.Terminator,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Terminator,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.Terminator,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaPurpleRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Names the LowerCrateria data set with the Elevator track, as ForgottenHighwayElevator does.
    /// It uses the foreground-following Level-source background with a null Background, rather than
    /// the CrateriaElevator background that ForgottenHighwayElevator and RedBrinstarElevator use.
    /// </summary>
    public static RoomStateSettings GreenBrinstarElevator { get; } = new(
        Name: nameof(GreenBrinstarElevator),
        Level: RoomLevelDefinitions.GreenBrinstarElevator,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBrinstarElevator,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.GreenBrinstarElevator,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.GreenBrinstarElevator,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Requests the area theme with a null data set. It uses NoEffect and the CrateriaPurpleRocks
    /// background shared with Terminator.
    /// </summary>
    public static RoomStateSettings LowerMushrooms { get; } = new(
        Name: nameof(LowerMushrooms),
        Level: RoomLevelDefinitions.LowerMushrooms,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerMushrooms,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.LowerMushrooms,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaPurpleRocks,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Built on the MapStationRoomDoorOnLeft level and the MapStatues graphics set; Statues also
    /// uses MapStatues, so changes to that set reach both states. The background follows the
    /// foreground from the Level source with a null Background, and music is inherited.
    /// </summary>
    public static RoomStateSettings CrateriaMap { get; } = new(
        Name: nameof(CrateriaMap),
        Level: RoomLevelDefinitions.MapStationRoomDoorOnLeft,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.MapStatues,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaMap,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.FollowsForeground,
            Source: Rooms.Scrolling.RoomBackgroundSource.Level),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaMap,
        Background: null,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// The only state whose horizontal axis is Fixed while the vertical axis scrolls at
    /// ParallaxRate.Of(3, 4). That is the reverse of the 1/2-and-Fixed pairing the scrolling-sky
    /// states use. It requests the area theme with a null data set and uses the CrateriaBrickRoom
    /// background.
    /// </summary>
    public static RoomStateSettings GreenPiratesShaft { get; } = new(
        Name: nameof(GreenPiratesShaft),
        Level: RoomLevelDefinitions.GreenPiratesShaft,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: new RoomMusic(null, RoomMusicTrack.PlaysAreaTheme),
        Fx: Fx.RoomFxDefinitions.NoEffect,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenPiratesShaft,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.GreenPiratesShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.GreenPiratesShaft,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoom,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the recurring 3/4 layout with inherited music and no behaviors. It has its own effect
    /// and scroll layout, and CrateriaMechanical as background.
    /// </summary>
    public static RoomStateSettings CrateriaSuper { get; } = new(
        Name: nameof(CrateriaSuper),
        Level: RoomLevelDefinitions.CrateriaSuper,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.CrateriaSuper,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrateriaSuper,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.CrateriaSuper,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.CrateriaSuper,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// The two FinalMissileBombway states both inherit music and share the Level, the
    /// FinalMissileBombway scroll layout and the CrateriaBrickRoom background. They differ only in
    /// the effect, enemy and object populations.
    /// </summary>
    public static RoomStateSettings FinalMissileBombwayDefault { get; } = new(
        Name: nameof(FinalMissileBombwayDefault),
        Level: RoomLevelDefinitions.FinalMissileBombway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.FinalMissileBombwayDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FinalMissileBombwayDefault,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.FinalMissileBombway,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FinalMissileBombwayDefault,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoom,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Same as FinalMissileBombwayDefault except for Name and the WhenZebesAwake effect, enemy and
    /// object populations. The Gauntlet, Parlor and Climb awake states name LowerCrateria music,
    /// but this one keeps music inherited.
    /// </summary>
    public static RoomStateSettings FinalMissileBombwayWhenZebesAwake { get; } = new(
        Name: nameof(FinalMissileBombwayWhenZebesAwake),
        Level: RoomLevelDefinitions.FinalMissileBombway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.FinalMissileBombwayWhenZebesAwake,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FinalMissileBombwayWhenZebesAwake,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.FinalMissileBombway,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FinalMissileBombwayWhenZebesAwake,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaBrickRoom,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Pairs with FinalMissileWhenZebesAwake the same way the Bombway states pair. They share the
    /// Level, the FinalMissile scroll layout, the CrateriaMechanical background and inherited
    /// music; this state has the Default effect and populations.
    /// </summary>
    public static RoomStateSettings FinalMissileDefault { get; } = new(
        Name: nameof(FinalMissileDefault),
        Level: RoomLevelDefinitions.FinalMissile,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.FinalMissileDefault,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FinalMissileDefault,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.FinalMissile,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FinalMissileDefault,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Differs from FinalMissileDefault only in Name and the WhenZebesAwake effect, enemy and
    /// object populations; every other argument is the same.
    /// </summary>
    public static RoomStateSettings FinalMissileWhenZebesAwake { get; } = new(
        Name: nameof(FinalMissileWhenZebesAwake),
        Level: RoomLevelDefinitions.FinalMissile,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.LowerCrateria,
        Music: RoomMusic.Inherited,
        Fx: Fx.RoomFxDefinitions.FinalMissileWhenZebesAwake,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FinalMissileWhenZebesAwake,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.FinalMissile,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.FinalMissileWhenZebesAwake,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.CrateriaMechanical,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the StatuesHall graphics set, the StatuesHallwayGreyTowerBrick background and the
    /// StatueHall track with a null data set. Scrolling follows the recurring 3/4 layout, with no
    /// behaviors.
    /// </summary>
    public static RoomStateSettings StatuesHallway { get; } = new(
        Name: nameof(StatuesHallway),
        Level: RoomLevelDefinitions.StatuesHallway,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.StatuesHall,
        Music: new RoomMusic(null, RoomMusicTrack.Plays(MusicTrack.StatueHall)),
        Fx: Fx.RoomFxDefinitions.StatuesHallway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.StatuesHallway,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(3, 4)),
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.StatuesHallway,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.StatuesHallwayGreyTowerBrick,
        SetupBehavior: RoomSetupBehavior.None);

    /// <summary>
    /// Uses the 1/2 horizontal and Fixed vertical pairing of the scrolling-sky states but no
    /// scrolling-sky behavior. It is the only state here that names a setup behavior,
    /// RunStatueUnlockingAnimations, while its main behavior is None. It shares the MapStatues
    /// graphics set with CrateriaMap and plays TourianStatues from the LowerCrateria data set.
    /// </summary>
    public static RoomStateSettings Statues { get; } = new(
        Name: nameof(Statues),
        Level: RoomLevelDefinitions.Statues,
        GraphicsSet: Rooms.LevelData.RoomGraphicsSet.MapStatues,
        Music: new RoomMusic(MusicDataSet.LowerCrateria, RoomMusicTrack.Plays(MusicTrack.TourianStatues)),
        Fx: Fx.RoomFxDefinitions.Statues,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Statues,
        BackgroundScrollModes: new Rooms.Scrolling.BackgroundScrollModes(
            Horizontal: Rooms.Scrolling.BackgroundAxisScroll.ParallaxAt(Rooms.Scrolling.ParallaxRate.Of(1, 2)),
            Vertical: Rooms.Scrolling.BackgroundAxisScroll.Fixed,
            Source: Rooms.Scrolling.RoomBackgroundSource.Placed),
        Scroll: Rooms.Scrolling.RoomScrollDefinitions.Statues,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: Rooms.RoomObjects.RoomObjectPopulationDefinitions.Statues,
        Background: Rooms.Backgrounds.LibraryBackgroundDefinitions.TourianStatues,
        SetupBehavior: RoomSetupBehavior.RunStatueUnlockingAnimations);
}
