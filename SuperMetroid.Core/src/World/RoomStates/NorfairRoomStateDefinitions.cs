/*
 * Defines a fixed table of Norfair room states. Each is a get-only static property whose
 * RoomStateSettings is built once during the class's static initialization and then returned on
 * every read. Every entry fills the same twelve named arguments: a Name taken from nameof of the
 * property itself, references into the per-room level, FX, enemy, scroll and object tables, and a
 * few inline choices for graphics set, music, background scrolling and main behavior. No
 * initializer reads another property of this class, so the textual order in which C# runs the
 * initializers changes no value. Across the whole table XrayOverlay is null, the only parallax
 * rate passed is ParallaxRate.Of(3, 4), a Placed background source always comes with a library
 * background, and a Level source always comes with a null Background.
 */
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
    /// Uses the most common shape in the table: RoomMusic.Inherited instead of a constructed
    /// RoomMusic, ParallaxAt(ParallaxRate.Of(3, 4)) on both axes, the shared
    /// OpenWithTopAlignedBottomRow scroll layout and RoomMainBehavior.None. Because the background
    /// source is Placed, a library background is supplied. This entry uses the Bright brown-purple
    /// pattern, as do IceBeamTutorial, HiJumpBoots, SpeedBooster and FrogSpeedway.
    /// </summary>
    public static RoomStateSettings IceBeamAcid { get; } = new(
        Name: nameof(IceBeamAcid),
        Level: RoomLevelDefinitions.IceBeamAcid,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.IceBeamAcid,
        EnemyPopulation: RoomEnemyPopulationDefinitions.IceBeamAcid,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.IceBeamAcid,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Both background axes follow the foreground and the source is RoomBackgroundSource.Level, so
    /// Background is null, as it is for every Level-sourced entry here. Name comes from
    /// nameof(Cathedral), so renaming the property also renames the state's Name value without any
    /// other edit.
    /// </summary>
    public static RoomStateSettings Cathedral { get; } = new(
        Name: nameof(Cathedral),
        Level: RoomLevelDefinitions.Cathedral,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Cathedral,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Cathedral,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Cathedral,
        Background: null);

    /// <summary>
    /// Matches Cathedral argument for argument, except for Name and the per-room Level, Fx,
    /// EnemyPopulation and ObjectPopulation entries. It has the same graphics set, inherited music,
    /// foreground-following Level background and shared scroll layout. Changing one of these shared
    /// choices in only one of the two states makes them diverge.
    /// </summary>
    public static RoomStateSettings CathedralEntrance { get; } = new(
        Name: nameof(CathedralEntrance),
        Level: RoomLevelDefinitions.CathedralEntrance,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CathedralEntrance,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CathedralEntrance,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.CathedralEntrance,
        Background: null);

    /// <summary>
    /// Sets music explicitly: the UpperNorfair data set paired with the UpperNorfair track through
    /// RoomMusicTrack.Plays. The same pair appears on CrocomireSpeedway, PostCrocomireFarming,
    /// PostCrocomireSave, SingleChamber, LowerNorfairElevator, BubbleMountainSave, FrogSave,
    /// CrocomireSave and LowerNorfairElevatorSave. The graphics set is UnheatedNorfair, and the
    /// Placed background is NorfairCavernVertical.
    /// </summary>
    public static RoomStateSettings BusinessCenter { get; } = new(
        Name: nameof(BusinessCenter),
        Level: RoomLevelDefinitions.BusinessCenter,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.BusinessCenter,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BusinessCenter,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BusinessCenter,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Differs from the common shape only in Scroll, which takes its own
    /// RoomScrollDefinitions.IceBeamGate entry instead of the shared OpenWithTopAlignedBottomRow
    /// layout. Music is inherited, and both axes use the 3, 4 parallax rate over the
    /// NorfairSmallPatternBrownPurple library background with the UnheatedNorfair graphics set.
    /// </summary>
    public static RoomStateSettings IceBeamGate { get; } = new(
        Name: nameof(IceBeamGate),
        Level: RoomLevelDefinitions.IceBeamGate,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.IceBeamGate,
        EnemyPopulation: RoomEnemyPopulationDefinitions.IceBeamGate,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.IceBeamGate,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.IceBeamGate,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Identical to IceBeamAcid apart from Name and its per-room table references: HeatedNorfair
    /// graphics, inherited music, 3, 4 parallax on both axes over the Bright brown-purple pattern,
    /// the shared scroll layout and no main behavior.
    /// </summary>
    public static RoomStateSettings IceBeamTutorial { get; } = new(
        Name: nameof(IceBeamTutorial),
        Level: RoomLevelDefinitions.IceBeamTutorial,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.IceBeamTutorial,
        EnemyPopulation: RoomEnemyPopulationDefinitions.IceBeamTutorial,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.IceBeamTutorial,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Builds a RoomMusic whose DataSet is null while still naming a specific track, Elevator,
    /// through Plays. The same null-data-set Elevator pairing recurs on HiJumpBoots, GrappleBeam,
    /// SpeedBooster, WaveBeam, ScrewAttack, GoldenTorizoEnergyRefill,
    /// GoldenTorizoWhenAreaTorizoDead and RidleyWhenAreaBossDead. Both background axes are Fixed,
    /// yet the source is still Placed, so a library background is still given.
    /// </summary>
    public static RoomStateSettings IceBeam { get; } = new(
        Name: nameof(IceBeam),
        Level: RoomLevelDefinitions.IceBeam,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.IceBeam,
        EnemyPopulation: RoomEnemyPopulationDefinitions.IceBeam,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.IceBeam,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Uses a third music form: a constructed RoomMusic with a null DataSet and
    /// RoomMusicTrack.PlaysAreaTheme, which names no MusicTrack value at all. Scroll comes from the
    /// room's own IceBeamSnake entry rather than the shared layout, and the Placed background is
    /// the plain brown-purple pattern.
    /// </summary>
    public static RoomStateSettings IceBeamSnake { get; } = new(
        Name: nameof(IceBeamSnake),
        Level: RoomLevelDefinitions.IceBeamSnake,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.IceBeamSnake,
        EnemyPopulation: RoomEnemyPopulationDefinitions.IceBeamSnake,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.IceBeamSnake,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.IceBeamSnake,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Has the common shape of inherited music, 3, 4 parallax on both axes, a Placed source and the
    /// shared scroll layout. Only the graphics set stays the same as IceBeamAcid's, and the library
    /// background, NorfairCavernVertical, sets it apart.
    /// </summary>
    public static RoomStateSettings CrumbleShaft { get; } = new(
        Name: nameof(CrumbleShaft),
        Level: RoomLevelDefinitions.CrumbleShaft,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CrumbleShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrumbleShaft,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.CrumbleShaft,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Plays the explicit UpperNorfair data set and track, like BusinessCenter, but with
    /// HeatedNorfair graphics. It also takes its own RoomScrollDefinitions.CrocomireSpeedway entry,
    /// and the Placed background is the plain brown-purple pattern.
    /// </summary>
    public static RoomStateSettings CrocomireSpeedway { get; } = new(
        Name: nameof(CrocomireSpeedway),
        Level: RoomLevelDefinitions.CrocomireSpeedway,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.CrocomireSpeedway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrocomireSpeedway,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.CrocomireSpeedway,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.CrocomireSpeedway,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// This is one of two states built on RoomLevelDefinitions.Crocomire, and the two differ only
    /// in Name and Music. This one pairs the KraidAndPhantoonBattles data set with the
    /// KraidAndPhantoonBattle track. Together with its sibling, it is the only entry with a
    /// MainBehavior other than None, the only one using the Crocomire graphics set, and the only
    /// one using the BossBody background, held Fixed on both axes.
    /// </summary>
    public static RoomStateSettings CrocomireDefault { get; } = new(
        Name: nameof(CrocomireDefault),
        Level: RoomLevelDefinitions.Crocomire,
        GraphicsSet: RoomGraphicsSet.Crocomire,
        Music: new RoomMusic(
            DataSet: MusicDataSet.KraidAndPhantoonBattles,
            Track: RoomMusicTrack.Plays(MusicTrack.KraidAndPhantoonBattle)),
        Fx: RoomFxDefinitions.Crocomire,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Crocomire,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Crocomire,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CrocomireRoomShaking,
        ObjectPopulation: RoomObjectPopulationDefinitions.Crocomire,
        Background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Reuses every table reference, the Fixed background, the Crocomire scroll layout and
    /// CrocomireRoomShaking from CrocomireDefault, and swaps only Music to RoomMusic.Inherited.
    /// Editing any other shared argument in just one of the two Crocomire states makes them differ
    /// in more than music.
    /// </summary>
    public static RoomStateSettings CrocomireWhenAreaMiniBossDead { get; } = new(
        Name: nameof(CrocomireWhenAreaMiniBossDead),
        Level: RoomLevelDefinitions.Crocomire,
        GraphicsSet: RoomGraphicsSet.Crocomire,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Crocomire,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Crocomire,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Crocomire,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.CrocomireRoomShaking,
        ObjectPopulation: RoomObjectPopulationDefinitions.Crocomire,
        Background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Combines UnheatedNorfair graphics with the null-data-set Elevator music form, 3, 4 parallax
    /// on both axes, the shared scroll layout and the Bright brown-purple library background.
    /// </summary>
    public static RoomStateSettings HiJumpBoots { get; } = new(
        Name: nameof(HiJumpBoots),
        Level: RoomLevelDefinitions.HiJumpBoots,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.HiJumpBoots,
        EnemyPopulation: RoomEnemyPopulationDefinitions.HiJumpBoots,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.HiJumpBoots,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Mixes axis modes: horizontal uses ParallaxAt(ParallaxRate.Of(3, 4)) while vertical follows
    /// the foreground. The source is Level, so Background is null even though one axis has
    /// parallax. HiJumpEnergyTank, PostCrocomireJump, DoubleChamber, UpperNorfairFarming and both
    /// Golden Torizo states use the same mix. Scroll is the room's own CrocomireEscape entry.
    /// </summary>
    public static RoomStateSettings CrocomireEscape { get; } = new(
        Name: nameof(CrocomireEscape),
        Level: RoomLevelDefinitions.CrocomireEscape,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.CrocomireEscape,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrocomireEscape,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.CrocomireEscape,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.CrocomireEscape,
        Background: null);

    /// <summary>
    /// Uses the same horizontal-parallax, vertical-follow, Level-sourced background as
    /// CrocomireEscape, with a null Background. Unlike that state it builds its own RoomMusic with
    /// a null data set and the area theme. The graphics set is UnheatedNorfair, and scrolling comes
    /// from its own entry.
    /// </summary>
    public static RoomStateSettings HiJumpEnergyTank { get; } = new(
        Name: nameof(HiJumpEnergyTank),
        Level: RoomLevelDefinitions.HiJumpEnergyTank,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.HiJumpEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.HiJumpEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.HiJumpEnergyTank,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.HiJumpEnergyTank,
        Background: null);

    /// <summary>
    /// Follows the foreground on both axes with a Level source and no library background. Unlike
    /// the other foreground-following rooms that inherit their music, it names the UpperNorfair
    /// data set and track explicitly. It also uses its own scroll entry.
    /// </summary>
    public static RoomStateSettings PostCrocomireFarming { get; } = new(
        Name: nameof(PostCrocomireFarming),
        Level: RoomLevelDefinitions.PostCrocomireFarming,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.PostCrocomireFarming,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireFarming,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.PostCrocomireFarming,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomireFarming,
        Background: null);

    /// <summary>
    /// Has no level of its own. It reuses RoomLevelDefinitions.SaveRoomDoorOnLeft, which
    /// CrocomireSave and LowerNorfairSave also use, together with the SaveStation graphics set. Its
    /// FX, enemy and object populations are still per-state entries, so a shared layout does not
    /// imply shared contents.
    /// </summary>
    public static RoomStateSettings PostCrocomireSave { get; } = new(
        Name: nameof(PostCrocomireSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.PostCrocomireSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomireSave,
        Background: null);

    /// <summary>
    /// Has the common inherited-music, 3, 4 parallax, shared-scroll shape with HeatedNorfair
    /// graphics. The Placed background is NorfairCavernStalactites, the library background most
    /// often chosen in this table.
    /// </summary>
    public static RoomStateSettings PostCrocomirePowerBombs { get; } = new(
        Name: nameof(PostCrocomirePowerBombs),
        Level: RoomLevelDefinitions.PostCrocomirePowerBombs,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PostCrocomirePowerBombs,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomirePowerBombs,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomirePowerBombs,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Inherits music and uses 3, 4 parallax on both axes over NorfairCavernVertical with
    /// UnheatedNorfair graphics. Scrolling comes from its own PostCrocomireShaft entry instead of
    /// the shared layout.
    /// </summary>
    public static RoomStateSettings PostCrocomireShaft { get; } = new(
        Name: nameof(PostCrocomireShaft),
        Level: RoomLevelDefinitions.PostCrocomireShaft,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PostCrocomireShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireShaft,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.PostCrocomireShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomireShaft,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Same choices as PostCrocomirePowerBombs, namely inherited music, 3, 4 parallax, the shared
    /// scroll layout and the Stalactites background, except that the graphics set is
    /// UnheatedNorfair instead of HeatedNorfair.
    /// </summary>
    public static RoomStateSettings PostCrocomireMissile { get; } = new(
        Name: nameof(PostCrocomireMissile),
        Level: RoomLevelDefinitions.PostCrocomireMissile,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PostCrocomireMissile,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireMissile,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomireMissile,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Inherits music and uses UnheatedNorfair graphics, 3, 4 parallax on both axes, the shared
    /// scroll layout and the plain brown-purple Placed background.
    /// </summary>
    public static RoomStateSettings GrappleTutorial3 { get; } = new(
        Name: nameof(GrappleTutorial3),
        Level: RoomLevelDefinitions.GrappleTutorial3,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GrappleTutorial3,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial3,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GrappleTutorial3,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Uses the horizontal-parallax, vertical-follow, Level-sourced background mix with a null
    /// Background. It builds its own RoomMusic from a null data set and the area theme, and takes
    /// its own scroll entry.
    /// </summary>
    public static RoomStateSettings PostCrocomireJump { get; } = new(
        Name: nameof(PostCrocomireJump),
        Level: RoomLevelDefinitions.PostCrocomireJump,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.PostCrocomireJump,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PostCrocomireJump,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.PostCrocomireJump,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PostCrocomireJump,
        Background: null);

    /// <summary>
    /// Inherits music like GrappleTutorial3 but takes its own
    /// RoomScrollDefinitions.GrappleTutorial2 entry. Its Placed background is NorfairCavernVertical
    /// rather than the brown-purple pattern.
    /// </summary>
    public static RoomStateSettings GrappleTutorial2 { get; } = new(
        Name: nameof(GrappleTutorial2),
        Level: RoomLevelDefinitions.GrappleTutorial2,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GrappleTutorial2,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial2,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.GrappleTutorial2,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GrappleTutorial2,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Of the three numbered grapple tutorial states, this is the only one that builds its own
    /// RoomMusic, with a null data set and the area theme. GrappleTutorial2 and GrappleTutorial3
    /// inherit. Its background is NorfairCavernStalactites, and it uses the shared scroll layout.
    /// </summary>
    public static RoomStateSettings GrappleTutorial1 { get; } = new(
        Name: nameof(GrappleTutorial1),
        Level: RoomLevelDefinitions.GrappleTutorial1,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.GrappleTutorial1,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GrappleTutorial1,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GrappleTutorial1,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Plays the Elevator track with a null data set and takes its own scroll entry. It otherwise
    /// uses the UnheatedNorfair graphics set, 3, 4 parallax on both axes and the
    /// NorfairCavernVertical library background.
    /// </summary>
    public static RoomStateSettings GrappleBeam { get; } = new(
        Name: nameof(GrappleBeam),
        Level: RoomLevelDefinitions.GrappleBeam,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.GrappleBeam,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GrappleBeam,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.GrappleBeam,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GrappleBeam,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// Has the common inherited-music, 3, 4 parallax, shared-scroll shape. Its Placed background is
    /// NorfairPurplePatches, which PurpleShaft, PurpleFarming, MickeyMouse,
    /// LowerNorfairSpringBallMaze and ThreeMusketeers also use.
    /// </summary>
    public static RoomStateSettings NorfairReserveTank { get; } = new(
        Name: nameof(NorfairReserveTank),
        Level: RoomLevelDefinitions.NorfairReserveTank,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.NorfairReserveTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.NorfairReserveTank,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.NorfairReserveTank,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Inherits music and takes its own scroll entry. NorfairBubbles, its library background, is
    /// used only here and on BubbleMountain.
    /// </summary>
    public static RoomStateSettings GreenBubblesMissiles { get; } = new(
        Name: nameof(GreenBubblesMissiles),
        Level: RoomLevelDefinitions.GreenBubblesMissiles,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.GreenBubblesMissiles,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GreenBubblesMissiles,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.GreenBubblesMissiles,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GreenBubblesMissiles,
        Background: LibraryBackgroundDefinitions.NorfairBubbles);

    /// <summary>
    /// Matches GreenBubblesMissiles in every inline choice: HeatedNorfair graphics, inherited
    /// music, 3, 4 parallax, a room-specific scroll entry and the NorfairBubbles background. Only
    /// Name and the per-room table references differ.
    /// </summary>
    public static RoomStateSettings BubbleMountain { get; } = new(
        Name: nameof(BubbleMountain),
        Level: RoomLevelDefinitions.BubbleMountain,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.BubbleMountain,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BubbleMountain,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.BubbleMountain,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BubbleMountain,
        Background: LibraryBackgroundDefinitions.NorfairBubbles);

    /// <summary>
    /// Builds its own RoomMusic with a null data set and the area theme. The rest is the common
    /// shape: 3, 4 parallax on both axes, the shared scroll layout and the plain brown-purple
    /// pattern.
    /// </summary>
    public static RoomStateSettings SpeedBoosterHall { get; } = new(
        Name: nameof(SpeedBoosterHall),
        Level: RoomLevelDefinitions.SpeedBoosterHall,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.SpeedBoosterHall,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpeedBoosterHall,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpeedBoosterHall,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Pairs the null-data-set Elevator music with HeatedNorfair graphics, 3, 4 parallax on both
    /// axes, the shared scroll layout and the Bright brown-purple pattern.
    /// </summary>
    public static RoomStateSettings SpeedBooster { get; } = new(
        Name: nameof(SpeedBooster),
        Level: RoomLevelDefinitions.SpeedBooster,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.SpeedBooster,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpeedBooster,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpeedBooster,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// This is the only entry that uses parallax on both axes together with
    /// RoomBackgroundSource.Level. Like every other Level-sourced state, its Background is null.
    /// Music is the explicit UpperNorfair data set and track, and scrolling comes from its own
    /// entry.
    /// </summary>
    public static RoomStateSettings SingleChamber { get; } = new(
        Name: nameof(SingleChamber),
        Level: RoomLevelDefinitions.SingleChamber,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.SingleChamber,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SingleChamber,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.SingleChamber,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SingleChamber,
        Background: null);

    /// <summary>
    /// Unlike SingleChamber, the vertical axis here follows the foreground, while the horizontal
    /// axis keeps the 3, 4 parallax over a Level source with a null Background. Music uses a null
    /// data set and the area theme.
    /// </summary>
    public static RoomStateSettings DoubleChamber { get; } = new(
        Name: nameof(DoubleChamber),
        Level: RoomLevelDefinitions.DoubleChamber,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.DoubleChamber,
        EnemyPopulation: RoomEnemyPopulationDefinitions.DoubleChamber,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.DoubleChamber,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.DoubleChamber,
        Background: null);

    /// <summary>
    /// Plays the Elevator track with a null data set over the common layout of 3, 4 parallax on
    /// both axes, the shared scroll layout and the Stalactites background.
    /// </summary>
    public static RoomStateSettings WaveBeam { get; } = new(
        Name: nameof(WaveBeam),
        Level: RoomLevelDefinitions.WaveBeam,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.WaveBeam,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WaveBeam,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WaveBeam,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Inherits music and has the common parallax and shared-scroll shape over the Stalactites
    /// background. Apart from Name and the per-room references, it is identical to
    /// MagdolliteTunnel, RisingTide, AcidSnakesTunnel and SpikyAcidSnakesTunnel.
    /// </summary>
    public static RoomStateSettings SpikyPlatformsTunnel { get; } = new(
        Name: nameof(SpikyPlatformsTunnel),
        Level: RoomLevelDefinitions.SpikyPlatformsTunnel,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpikyPlatformsTunnel,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpikyPlatformsTunnel,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpikyPlatformsTunnel,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Follows the foreground on both axes with a Level source and no library background. Music is
    /// inherited, and scrolling comes from the room's own Volcano entry.
    /// </summary>
    public static RoomStateSettings Volcano { get; } = new(
        Name: nameof(Volcano),
        Level: RoomLevelDefinitions.Volcano,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Volcano,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Volcano,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.Volcano,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Volcano,
        Background: null);

    /// <summary>
    /// Identical to Volcano apart from Name and its per-room references, including Scroll:
    /// HeatedNorfair graphics, inherited music and a foreground-following, Level-sourced background
    /// with a null Background.
    /// </summary>
    public static RoomStateSettings KronicBoost { get; } = new(
        Name: nameof(KronicBoost),
        Level: RoomLevelDefinitions.KronicBoost,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.KronicBoost,
        EnemyPopulation: RoomEnemyPopulationDefinitions.KronicBoost,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.KronicBoost,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.KronicBoost,
        Background: null);

    /// <summary>
    /// Has the same inline settings as SpikyPlatformsTunnel: inherited music, 3, 4 parallax on both
    /// axes, the shared scroll layout and the Stalactites background.
    /// </summary>
    public static RoomStateSettings MagdolliteTunnel { get; } = new(
        Name: nameof(MagdolliteTunnel),
        Level: RoomLevelDefinitions.MagdolliteTunnel,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.MagdolliteTunnel,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MagdolliteTunnel,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MagdolliteTunnel,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Inherits music and takes its own PurpleShaft scroll entry. The Placed background is
    /// NorfairPurplePatches.
    /// </summary>
    public static RoomStateSettings PurpleShaft { get; } = new(
        Name: nameof(PurpleShaft),
        Level: RoomLevelDefinitions.PurpleShaft,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PurpleShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PurpleShaft,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.PurpleShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PurpleShaft,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Builds its own RoomMusic with a null data set and the area theme. The rest follows the
    /// common parallax and shared-scroll layout over the plain brown-purple pattern.
    /// </summary>
    public static RoomStateSettings LavaDive { get; } = new(
        Name: nameof(LavaDive),
        Level: RoomLevelDefinitions.LavaDive,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.LavaDive,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LavaDive,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LavaDive,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Plays the explicit UpperNorfair data set and track, not the LowerNorfair pair used by
    /// AcidStatue and the entries after it. Scrolling comes from its own entry over the Stalactites
    /// background.
    /// </summary>
    public static RoomStateSettings LowerNorfairElevator { get; } = new(
        Name: nameof(LowerNorfairElevator),
        Level: RoomLevelDefinitions.LowerNorfairElevator,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.LowerNorfairElevator,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairElevator,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.LowerNorfairElevator,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairElevator,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Inherits music and uses the horizontal-parallax, vertical-follow, Level-sourced background
    /// mix with a null Background. Scroll comes from its own entry.
    /// </summary>
    public static RoomStateSettings UpperNorfairFarming { get; } = new(
        Name: nameof(UpperNorfairFarming),
        Level: RoomLevelDefinitions.UpperNorfairFarming,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.UpperNorfairFarming,
        EnemyPopulation: RoomEnemyPopulationDefinitions.UpperNorfairFarming,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.UpperNorfairFarming,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.UpperNorfairFarming,
        Background: null);

    /// <summary>
    /// Has the same inline settings as SpikyPlatformsTunnel and MagdolliteTunnel: inherited music,
    /// 3, 4 parallax, the shared scroll layout and the Stalactites background.
    /// </summary>
    public static RoomStateSettings RisingTide { get; } = new(
        Name: nameof(RisingTide),
        Level: RoomLevelDefinitions.RisingTide,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.RisingTide,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RisingTide,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RisingTide,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Uses inherited music, 3, 4 parallax on both axes, the shared scroll layout and the
    /// Stalactites background. Only Name and the per-room references distinguish it from
    /// RisingTide.
    /// </summary>
    public static RoomStateSettings AcidSnakesTunnel { get; } = new(
        Name: nameof(AcidSnakesTunnel),
        Level: RoomLevelDefinitions.AcidSnakesTunnel,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.AcidSnakesTunnel,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AcidSnakesTunnel,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AcidSnakesTunnel,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Identical to AcidSnakesTunnel in every inline choice. Only Name and the per-room Level, Fx,
    /// EnemyPopulation and ObjectPopulation references differ.
    /// </summary>
    public static RoomStateSettings SpikyAcidSnakesTunnel { get; } = new(
        Name: nameof(SpikyAcidSnakesTunnel),
        Level: RoomLevelDefinitions.SpikyAcidSnakesTunnel,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.SpikyAcidSnakesTunnel,
        EnemyPopulation: RoomEnemyPopulationDefinitions.SpikyAcidSnakesTunnel,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.SpikyAcidSnakesTunnel,
        Background: LibraryBackgroundDefinitions.NorfairCavernStalactites);

    /// <summary>
    /// Uses the BlueRefill graphics set with its own RoomLevelDefinitions.UpperNorfairRefill level.
    /// GoldenTorizoEnergyRefill, by contrast, uses the same graphics set on the shared
    /// EnergyRefillRoomDoorOnLeft level. The background follows the foreground with a Level source
    /// and a null Background.
    /// </summary>
    public static RoomStateSettings UpperNorfairRefill { get; } = new(
        Name: nameof(UpperNorfairRefill),
        Level: RoomLevelDefinitions.UpperNorfairRefill,
        GraphicsSet: RoomGraphicsSet.BlueRefill,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.UpperNorfairRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.UpperNorfairRefill,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.UpperNorfairRefill,
        Background: null);

    /// <summary>
    /// Holds the background Fixed on both axes while keeping a Placed source, so a library
    /// background, NorfairPurplePatches, is still required. Music is inherited.
    /// </summary>
    public static RoomStateSettings PurpleFarming { get; } = new(
        Name: nameof(PurpleFarming),
        Level: RoomLevelDefinitions.PurpleFarming,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.PurpleFarming,
        EnemyPopulation: RoomEnemyPopulationDefinitions.PurpleFarming,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.PurpleFarming,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Builds its own RoomMusic with a null data set and the area theme, and follows the foreground
    /// on both axes with a Level source. Scroll comes from its own BatCave entry.
    /// </summary>
    public static RoomStateSettings BatCave { get; } = new(
        Name: nameof(BatCave),
        Level: RoomLevelDefinitions.BatCave,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.BatCave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BatCave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.BatCave,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BatCave,
        Background: null);

    /// <summary>
    /// Reuses the shared RoomLevelDefinitions.MapStationRoomDoorOnRight level. It is the only entry
    /// here with the MapStatues graphics set. Music is inherited, and the background follows the
    /// foreground with a Level source.
    /// </summary>
    public static RoomStateSettings NorfairMap { get; } = new(
        Name: nameof(NorfairMap),
        Level: RoomLevelDefinitions.MapStationRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.MapStatues,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.NorfairMap,
        EnemyPopulation: RoomEnemyPopulationDefinitions.NorfairMap,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.NorfairMap,
        Background: null);

    /// <summary>
    /// Reuses the shared SaveRoomDoorOnRight level, which LowerNorfairElevatorSave also uses, with
    /// the SaveStation graphics set and the explicit UpperNorfair data set and track.
    /// </summary>
    public static RoomStateSettings BubbleMountainSave { get; } = new(
        Name: nameof(BubbleMountainSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.BubbleMountainSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.BubbleMountainSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.BubbleMountainSave,
        Background: null);

    /// <summary>
    /// Applies 3, 4 parallax horizontally and holds the vertical axis Fixed. MainHall is the only
    /// other entry with this combination. The graphics set is UnheatedNorfair, the background is
    /// the Bright brown-purple pattern, and scrolling comes from its own entry.
    /// </summary>
    public static RoomStateSettings FrogSpeedway { get; } = new(
        Name: nameof(FrogSpeedway),
        Level: RoomLevelDefinitions.FrogSpeedway,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.FrogSpeedway,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FrogSpeedway,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.FrogSpeedway,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.FrogSpeedway,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright);

    /// <summary>
    /// Reverses FrogSpeedway's mix: horizontal is Fixed and vertical uses 3, 4 parallax.
    /// RidleyDefault, RidleyWhenAreaBossDead and ScrewAttack use the same combination. The Placed
    /// background is NorfairCavernVertical.
    /// </summary>
    public static RoomStateSettings RedPirateShaft { get; } = new(
        Name: nameof(RedPirateShaft),
        Level: RoomLevelDefinitions.RedPirateShaft,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.RedPirateShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedPirateShaft,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.RedPirateShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedPirateShaft,
        Background: LibraryBackgroundDefinitions.NorfairCavernVertical);

    /// <summary>
    /// This is the only entry on the shared SaveRoomDoorsOnBothSides level. Otherwise it matches
    /// the other save states: SaveStation graphics, the UpperNorfair data set and track, and a
    /// foreground-following Level background.
    /// </summary>
    public static RoomStateSettings FrogSave { get; } = new(
        Name: nameof(FrogSave),
        Level: RoomLevelDefinitions.SaveRoomDoorsOnBothSides,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.FrogSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FrogSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.FrogSave,
        Background: null);

    /// <summary>
    /// Identical to PostCrocomireSave in every inline choice and in its shared SaveRoomDoorOnLeft
    /// level. Only Name and the per-room FX, enemy and object references differ.
    /// </summary>
    public static RoomStateSettings CrocomireSave { get; } = new(
        Name: nameof(CrocomireSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.CrocomireSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.CrocomireSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.CrocomireSave,
        Background: null);

    /// <summary>
    /// Shares the SaveRoomDoorOnRight level with BubbleMountainSave. It is the only save state that
    /// takes a room-specific scroll entry instead of the shared OpenWithTopAlignedBottomRow layout.
    /// </summary>
    public static RoomStateSettings LowerNorfairElevatorSave { get; } = new(
        Name: nameof(LowerNorfairElevatorSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnRight,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.UpperNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.UpperNorfair)),
        Fx: RoomFxDefinitions.LowerNorfairElevatorSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairElevatorSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.LowerNorfairElevatorSave,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairElevatorSave,
        Background: null);

    /// <summary>
    /// This is the first entry to name the LowerNorfair data set and track explicitly. MainHall,
    /// FastRipper, LowerNorfairFarming, ThreeMusketeers, LowerNorfairFireflea and LowerNorfairSave
    /// do the same. The Placed background is NorfairCavernRoomPillars.
    /// </summary>
    public static RoomStateSettings AcidStatue { get; } = new(
        Name: nameof(AcidStatue),
        Level: RoomLevelDefinitions.AcidStatue,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.AcidStatue,
        EnemyPopulation: RoomEnemyPopulationDefinitions.AcidStatue,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.AcidStatue,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.AcidStatue,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Plays the LowerNorfair data set and track, applies 3, 4 parallax horizontally only with a
    /// Fixed vertical axis, and uses the NorfairCavernVerticalRuins background.
    /// </summary>
    public static RoomStateSettings MainHall { get; } = new(
        Name: nameof(MainHall),
        Level: RoomLevelDefinitions.MainHall,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.MainHall,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MainHall,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.MainHall,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MainHall,
        Background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// Pairs the RidleyAndDraygonBattles data set with the Elevator track, so the data set and
    /// track here do not share a name as they do on the Upper and Lower Norfair entries. The
    /// background is horizontal parallax with vertical follow over a Level source.
    /// </summary>
    public static RoomStateSettings GoldenTorizoDefault { get; } = new(
        Name: nameof(GoldenTorizoDefault),
        Level: RoomLevelDefinitions.GoldenTorizo,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.RidleyAndDraygonBattles,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.GoldenTorizo,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizo,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.GoldenTorizo,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GoldenTorizo,
        Background: null);

    /// <summary>
    /// Shares every argument with GoldenTorizoDefault except Name and Music. The track stays
    /// Elevator, and only DataSet changes, from RidleyAndDraygonBattles to null.
    /// </summary>
    public static RoomStateSettings GoldenTorizoWhenAreaTorizoDead { get; } = new(
        Name: nameof(GoldenTorizoWhenAreaTorizoDead),
        Level: RoomLevelDefinitions.GoldenTorizo,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.GoldenTorizo,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizo,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.GoldenTorizo,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GoldenTorizo,
        Background: null);

    /// <summary>
    /// Plays the LowerNorfair data set and track over the common 3, 4 parallax and shared-scroll
    /// layout. The Placed background is NorfairCavernVerticalRuins.
    /// </summary>
    public static RoomStateSettings FastRipper { get; } = new(
        Name: nameof(FastRipper),
        Level: RoomLevelDefinitions.FastRipper,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.FastRipper,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FastRipper,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.FastRipper,
        Background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// Reuses the shared EnergyRefillRoomDoorOnLeft level with the BlueRefill graphics set. Music
    /// is the null-data-set Elevator form, and the background follows the foreground with a Level
    /// source.
    /// </summary>
    public static RoomStateSettings GoldenTorizoEnergyRefill { get; } = new(
        Name: nameof(GoldenTorizoEnergyRefill),
        Level: RoomLevelDefinitions.EnergyRefillRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.BlueRefill,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.GoldenTorizoEnergyRefill,
        EnemyPopulation: RoomEnemyPopulationDefinitions.GoldenTorizoEnergyRefill,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.GoldenTorizoEnergyRefill,
        Background: null);

    /// <summary>
    /// One of two states on RoomLevelDefinitions.Ridley. It pairs the RidleyAndDraygonBattles data
    /// set with the StatueHall track, which no other entry here plays. The horizontal axis is Fixed
    /// and the vertical axis has parallax, over NorfairCavernRoomPillars.
    /// </summary>
    public static RoomStateSettings RidleyDefault { get; } = new(
        Name: nameof(RidleyDefault),
        Level: RoomLevelDefinitions.Ridley,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.RidleyAndDraygonBattles,
            Track: RoomMusicTrack.Plays(MusicTrack.StatueHall)),
        Fx: RoomFxDefinitions.Ridley,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Ridley,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Ridley,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Ridley,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Keeps every non-music argument of RidleyDefault and replaces both parts of Music: DataSet
    /// becomes null and the track changes from StatueHall to Elevator. In the Golden Torizo pair,
    /// by contrast, only the data set changes.
    /// </summary>
    public static RoomStateSettings RidleyWhenAreaBossDead { get; } = new(
        Name: nameof(RidleyWhenAreaBossDead),
        Level: RoomLevelDefinitions.Ridley,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.Ridley,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Ridley,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Ridley,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Ridley,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Plays the LowerNorfair data set and track over the common parallax and shared-scroll layout.
    /// The Placed background is NorfairRoomStatues, which Plowerhouse and MetalPirates also use.
    /// </summary>
    public static RoomStateSettings LowerNorfairFarming { get; } = new(
        Name: nameof(LowerNorfairFarming),
        Level: RoomLevelDefinitions.LowerNorfairFarming,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.LowerNorfairFarming,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairFarming,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairFarming,
        Background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// Inherits music and takes its own scroll entry. It is the only entry using the
    /// NorfairVerticalPatternBrick library background.
    /// </summary>
    public static RoomStateSettings FastPillarsSetup { get; } = new(
        Name: nameof(FastPillarsSetup),
        Level: RoomLevelDefinitions.FastPillarsSetup,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.FastPillarsSetup,
        EnemyPopulation: RoomEnemyPopulationDefinitions.FastPillarsSetup,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.FastPillarsSetup,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.FastPillarsSetup,
        Background: LibraryBackgroundDefinitions.NorfairVerticalPatternBrick);

    /// <summary>
    /// Inherits music, takes its own MickeyMouse scroll entry and uses the NorfairPurplePatches
    /// background with 3, 4 parallax on both axes.
    /// </summary>
    public static RoomStateSettings MickeyMouse { get; } = new(
        Name: nameof(MickeyMouse),
        Level: RoomLevelDefinitions.MickeyMouse,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.MickeyMouse,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MickeyMouse,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.MickeyMouse,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MickeyMouse,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Inherits music and uses the shared scroll layout over the NorfairCavernVerticalRuins
    /// background with 3, 4 parallax on both axes.
    /// </summary>
    public static RoomStateSettings Pillar { get; } = new(
        Name: nameof(Pillar),
        Level: RoomLevelDefinitions.Pillar,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Pillar,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Pillar,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Pillar,
        Background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins);

    /// <summary>
    /// Inherits music and uses the shared scroll layout with 3, 4 parallax over NorfairRoomStatues.
    /// This matches MetalPirates apart from Name and the per-room references.
    /// </summary>
    public static RoomStateSettings Plowerhouse { get; } = new(
        Name: nameof(Plowerhouse),
        Level: RoomLevelDefinitions.Plowerhouse,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Plowerhouse,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Plowerhouse,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Plowerhouse,
        Background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// Inherits music and takes its own scroll entry. It is the only entry using the
    /// NorfairCavernHorizontalRuins library background.
    /// </summary>
    public static RoomStateSettings WorstRoomInTheGame { get; } = new(
        Name: nameof(WorstRoomInTheGame),
        Level: RoomLevelDefinitions.WorstRoomInTheGame,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.WorstRoomInTheGame,
        EnemyPopulation: RoomEnemyPopulationDefinitions.WorstRoomInTheGame,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.WorstRoomInTheGame,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.WorstRoomInTheGame,
        Background: LibraryBackgroundDefinitions.NorfairCavernHorizontalRuins);

    /// <summary>
    /// Has the common inherited-music, 3, 4 parallax, shared-scroll shape over the plain
    /// brown-purple pattern.
    /// </summary>
    public static RoomStateSettings Amphitheatre { get; } = new(
        Name: nameof(Amphitheatre),
        Level: RoomLevelDefinitions.Amphitheatre,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Amphitheatre,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Amphitheatre,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Amphitheatre,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Builds its own RoomMusic with a null data set and the area theme. It takes a room-specific
    /// scroll entry and uses the NorfairPurplePatches background.
    /// </summary>
    public static RoomStateSettings LowerNorfairSpringBallMaze { get; } = new(
        Name: nameof(LowerNorfairSpringBallMaze),
        Level: RoomLevelDefinitions.LowerNorfairSpringBallMaze,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.PlaysAreaTheme),
        Fx: RoomFxDefinitions.LowerNorfairSpringBallMaze,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairSpringBallMaze,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.LowerNorfairSpringBallMaze,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairSpringBallMaze,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Inherits music over the common parallax and shared-scroll layout, with
    /// NorfairCavernRoomPillars as its Placed background.
    /// </summary>
    public static RoomStateSettings LowerNorfairEscapePowerBombs { get; } = new(
        Name: nameof(LowerNorfairEscapePowerBombs),
        Level: RoomLevelDefinitions.LowerNorfairEscapePowerBombs,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.LowerNorfairEscapePowerBombs,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairEscapePowerBombs,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairEscapePowerBombs,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Inherits music, takes its own RedKihunterShaft scroll entry and uses 3, 4 parallax on both
    /// axes over the plain brown-purple pattern.
    /// </summary>
    public static RoomStateSettings RedKihunterShaft { get; } = new(
        Name: nameof(RedKihunterShaft),
        Level: RoomLevelDefinitions.RedKihunterShaft,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.RedKihunterShaft,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RedKihunterShaft,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.RedKihunterShaft,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RedKihunterShaft,
        Background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple);

    /// <summary>
    /// Inherits music and takes its own Wasteland scroll entry over the NorfairCavernRoomPillars
    /// background with parallax on both axes.
    /// </summary>
    public static RoomStateSettings Wasteland { get; } = new(
        Name: nameof(Wasteland),
        Level: RoomLevelDefinitions.Wasteland,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.Wasteland,
        EnemyPopulation: RoomEnemyPopulationDefinitions.Wasteland,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.Wasteland,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.Wasteland,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Inherits music over the common parallax and shared-scroll layout, with NorfairRoomStatues as
    /// its background.
    /// </summary>
    public static RoomStateSettings MetalPirates { get; } = new(
        Name: nameof(MetalPirates),
        Level: RoomLevelDefinitions.MetalPirates,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.MetalPirates,
        EnemyPopulation: RoomEnemyPopulationDefinitions.MetalPirates,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.MetalPirates,
        Background: LibraryBackgroundDefinitions.NorfairRoomStatues);

    /// <summary>
    /// Plays the LowerNorfair data set and track, takes its own scroll entry and uses the
    /// NorfairPurplePatches background with 3, 4 parallax on both axes.
    /// </summary>
    public static RoomStateSettings ThreeMusketeers { get; } = new(
        Name: nameof(ThreeMusketeers),
        Level: RoomLevelDefinitions.ThreeMusketeers,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.ThreeMusketeers,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ThreeMusketeers,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.ThreeMusketeers,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ThreeMusketeers,
        Background: LibraryBackgroundDefinitions.NorfairPurplePatches);

    /// <summary>
    /// Holds the background Fixed on both axes over a Placed NorfairCavernRoomPillars background.
    /// Only IceBeam, the two Crocomire states and PurpleFarming share that fully Fixed setup. Music
    /// is inherited.
    /// </summary>
    public static RoomStateSettings RidleyEnergyTank { get; } = new(
        Name: nameof(RidleyEnergyTank),
        Level: RoomLevelDefinitions.RidleyEnergyTank,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: RoomMusic.Inherited,
        Fx: RoomFxDefinitions.RidleyEnergyTank,
        EnemyPopulation: RoomEnemyPopulationDefinitions.RidleyEnergyTank,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.Fixed,
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.RidleyEnergyTank,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// Plays the Elevator track with a null data set. The horizontal axis is Fixed and the vertical
    /// axis has parallax, over the NorfairCavernRoomPillars background with the shared scroll
    /// layout.
    /// </summary>
    public static RoomStateSettings ScrewAttack { get; } = new(
        Name: nameof(ScrewAttack),
        Level: RoomLevelDefinitions.ScrewAttack,
        GraphicsSet: RoomGraphicsSet.HeatedNorfair,
        Music: new RoomMusic(
            DataSet: null,
            Track: RoomMusicTrack.Plays(MusicTrack.Elevator)),
        Fx: RoomFxDefinitions.ScrewAttack,
        EnemyPopulation: RoomEnemyPopulationDefinitions.ScrewAttack,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.Fixed,
            Vertical: BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            Source: RoomBackgroundSource.Placed),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.ScrewAttack,
        Background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars);

    /// <summary>
    /// This is the only entry that plays the LowerNorfair data set and track with the
    /// UnheatedNorfair graphics set. Its background follows the foreground with a Level source and
    /// a null Background, and scrolling comes from its own entry.
    /// </summary>
    public static RoomStateSettings LowerNorfairFireflea { get; } = new(
        Name: nameof(LowerNorfairFireflea),
        Level: RoomLevelDefinitions.LowerNorfairFireflea,
        GraphicsSet: RoomGraphicsSet.UnheatedNorfair,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.LowerNorfairFireflea,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairFireflea,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.LowerNorfairFireflea,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairFireflea,
        Background: null);

    /// <summary>
    /// Reuses the shared SaveRoomDoorOnLeft level with SaveStation graphics like PostCrocomireSave
    /// and CrocomireSave. It is the only save state whose music names the LowerNorfair data set and
    /// track instead of the UpperNorfair pair.
    /// </summary>
    public static RoomStateSettings LowerNorfairSave { get; } = new(
        Name: nameof(LowerNorfairSave),
        Level: RoomLevelDefinitions.SaveRoomDoorOnLeft,
        GraphicsSet: RoomGraphicsSet.SaveStation,
        Music: new RoomMusic(
            DataSet: MusicDataSet.LowerNorfair,
            Track: RoomMusicTrack.Plays(MusicTrack.LowerNorfair)),
        Fx: RoomFxDefinitions.LowerNorfairSave,
        EnemyPopulation: RoomEnemyPopulationDefinitions.LowerNorfairSave,
        BackgroundScrollModes: new BackgroundScrollModes(
            Horizontal: BackgroundAxisScroll.FollowsForeground,
            Vertical: BackgroundAxisScroll.FollowsForeground,
            Source: RoomBackgroundSource.Level),
        Scroll: RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        XrayOverlay: null,
        MainBehavior: RoomMainBehavior.None,
        ObjectPopulation: RoomObjectPopulationDefinitions.LowerNorfairSave,
        Background: null);

}
