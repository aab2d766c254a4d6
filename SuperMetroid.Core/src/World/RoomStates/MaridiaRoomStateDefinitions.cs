/*
 * Builds a fixed catalogue of room-state settings for Maridia as static get-only properties, each
 * holding one RoomStateSettings created when the class is first initialized and returned on every
 * later read. Every entry fills the same positional slots in the same order: Name, level data,
 * graphics set, music, FX, enemy population, background scroll modes, scroll definition, a slot
 * left null in every state here, main behavior and object population. A few entries then append a
 * named Background or SetupBehavior. The parts are read from the other definition tables, so this
 * class only wires existing definitions together and computes nothing. Rooms with two states keep
 * two entries that repeat each other except in the slots that actually change.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.Xray;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Authored states in Maridia.
/// </summary>
public static partial class MaridiaRoomStateDefinitions
{
    /// <summary>
    /// Save room with its door on the left. It shares the SaveRoomDoorOnLeft level and SaveStation
    /// graphics with ForgottenHighwaySave. It uses the RedBrinstar data set and track, like both
    /// GlassTunnel states and EastTunnel, rather than a Maridia one. Both background axes follow
    /// the foreground.
    /// </summary>
    public static RoomStateSettings GlassTunnelSave { get; } = new(
        Name: "GlassTunnelSave",
        RoomLevelDefinitions.SaveRoomDoorOnLeft,
        RoomGraphicsSet.SaveStation,
        new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        RoomFxDefinitions.GlassTunnelSave,
        RoomEnemyPopulationDefinitions.GlassTunnelSave,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.GlassTunnelSave);

    /// <summary>
    /// Default glass tunnel state. GlassTunnelWhenMaridiaNoobTubeBroken repeats every slot except
    /// Name and level data, so a change here to FX, enemies, scrolling or objects has to be copied
    /// there to keep the two states in step. The second background axis uses ParallaxRate.Of(3, 4),
    /// the rate nearly every parallax entry in this class uses.
    /// </summary>
    public static RoomStateSettings GlassTunnelDefault { get; } = new(
        Name: "GlassTunnelDefault",
        RoomLevelDefinitions.GlassTunnelDefault,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        RoomFxDefinitions.GlassTunnel,
        RoomEnemyPopulationDefinitions.GlassTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.GlassTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.GlassTunnel);

    /// <summary>
    /// Alternate glass tunnel state that differs from GlassTunnelDefault only in its Name and its
    /// own level data. It reads the same RoomFxDefinitions.GlassTunnel, enemy, scroll and object
    /// members, so editing any of those definitions changes both states at once.
    /// </summary>
    public static RoomStateSettings GlassTunnelWhenMaridiaNoobTubeBroken { get; } = new(
        Name: "GlassTunnelWhenMaridiaNoobTubeBroken",
        RoomLevelDefinitions.GlassTunnelWhenMaridiaNoobTubeBroken,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        RoomFxDefinitions.GlassTunnel,
        RoomEnemyPopulationDefinitions.GlassTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.GlassTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.GlassTunnel);

    /// <summary>
    /// Uses RoomMusic.Inherited instead of naming a data set, unlike EastTunnel, which names
    /// RedBrinstar explicitly. Otherwise the two have the same shape: SandlessMaridia graphics,
    /// both background axes following the foreground, and a level-sourced background.
    /// </summary>
    public static RoomStateSettings WestTunnel { get; } = new(
        Name: "WestTunnel",
        RoomLevelDefinitions.WestTunnel,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WestTunnel,
        RoomEnemyPopulationDefinitions.WestTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WestTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestTunnel);

    /// <summary>
    /// Last entry to pick the RedBrinstar music data set. Everything else is read from per-room
    /// definitions named EastTunnel, with no parallax on either background axis.
    /// </summary>
    public static RoomStateSettings EastTunnel { get; } = new(
        Name: "EastTunnel",
        RoomLevelDefinitions.EastTunnel,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.RedBrinstar, RoomMusicTrack.Plays(MusicTrack.RedBrinstar)),
        RoomFxDefinitions.EastTunnel,
        RoomEnemyPopulationDefinitions.EastTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.EastTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastTunnel);

    /// <summary>
    /// First state here to name MusicDataSet.Maridia with the WestMaridia track. It is one of the
    /// few rooms that parallax both background axes, each at the same 3/4 rate.
    /// </summary>
    public static RoomStateSettings MainStreet { get; } = new(
        Name: "MainStreet",
        RoomLevelDefinitions.MainStreet,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.WestMaridia)),
        RoomFxDefinitions.MainStreet,
        RoomEnemyPopulationDefinitions.MainStreet,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.MainStreet,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MainStreet);

    /// <summary>
    /// Inherits music and parallaxes both background axes at ParallaxRate.Of(3, 4), the same
    /// combination as MtEverest. Its level, FX, enemies, scroll and objects all come from
    /// definitions named FishTank.
    /// </summary>
    public static RoomStateSettings FishTank { get; } = new(
        Name: "FishTank",
        RoomLevelDefinitions.FishTank,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.FishTank,
        RoomEnemyPopulationDefinitions.FishTank,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.FishTank,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.FishTank);

    /// <summary>
    /// The first background axis follows the foreground and only the second parallaxes at 3/4,
    /// while music is inherited. Swapping the two axis arguments would move the parallax to the
    /// other axis.
    /// </summary>
    public static RoomStateSettings MamaTurtle { get; } = new(
        Name: "MamaTurtle",
        RoomLevelDefinitions.MamaTurtle,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.MamaTurtle,
        RoomEnemyPopulationDefinitions.MamaTurtle,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.MamaTurtle,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MamaTurtle);

    /// <summary>
    /// One of the Placed-background states; every Placed state in this class also passes a named
    /// Background, and no Level-sourced state does. The background here is
    /// LibraryBackgroundDefinitions.MaridiaBrownWall, used by no other entry in this class. Both
    /// axes parallax at 3/4.
    /// </summary>
    public static RoomStateSettings CrabTunnel { get; } = new(
        Name: "CrabTunnel",
        RoomLevelDefinitions.CrabTunnel,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.WestMaridia)),
        RoomFxDefinitions.CrabTunnel,
        RoomEnemyPopulationDefinitions.CrabTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Placed),
        RoomScrollDefinitions.CrabTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.CrabTunnel,
        Background: LibraryBackgroundDefinitions.MaridiaBrownWall);

    /// <summary>
    /// Same background scroll setup as FishTank: 3/4 parallax on both axes over the level
    /// background. Music is inherited and every other slot is read from per-room definitions.
    /// </summary>
    public static RoomStateSettings MtEverest { get; } = new(
        Name: "MtEverest",
        RoomLevelDefinitions.MtEverest,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.MtEverest,
        RoomEnemyPopulationDefinitions.MtEverest,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.MtEverest,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MtEverest);

    /// <summary>
    /// Names the Maridia data set with the WestMaridia track, as MainStreet, CrabTunnel and
    /// CrabShaft do. Only the second background axis parallaxes.
    /// </summary>
    public static RoomStateSettings RedFish { get; } = new(
        Name: "RedFish",
        RoomLevelDefinitions.RedFish,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.WestMaridia)),
        RoomFxDefinitions.RedFish,
        RoomEnemyPopulationDefinitions.RedFish,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.RedFish,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.RedFish);

    /// <summary>
    /// Reverses MamaTurtle's axis pattern: the first background axis parallaxes at 3/4 and the
    /// second follows the foreground. NorthwestMaridiaBug, PseudoPlasmaSpark, Plasma and several
    /// later rooms repeat this pairing.
    /// </summary>
    public static RoomStateSettings WateringHole { get; } = new(
        Name: "WateringHole",
        RoomLevelDefinitions.WateringHole,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WateringHole,
        RoomEnemyPopulationDefinitions.WateringHole,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WateringHole,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WateringHole);

    /// <summary>
    /// Identical in shape to WateringHole and differs only in the per-room definitions it reads.
    /// Either room can therefore be retuned through its own definitions without touching the other.
    /// </summary>
    public static RoomStateSettings NorthwestMaridiaBug { get; } = new(
        Name: "NorthwestMaridiaBug",
        RoomLevelDefinitions.NorthwestMaridiaBug,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.NorthwestMaridiaBug,
        RoomEnemyPopulationDefinitions.NorthwestMaridiaBug,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.NorthwestMaridiaBug,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.NorthwestMaridiaBug);

    /// <summary>
    /// Last state that explicitly names the WestMaridia track. Its scroll pattern, following the
    /// foreground on the first axis and 3/4 parallax on the second, matches RedFish.
    /// </summary>
    public static RoomStateSettings CrabShaft { get; } = new(
        Name: "CrabShaft",
        RoomLevelDefinitions.CrabShaft,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.WestMaridia)),
        RoomFxDefinitions.CrabShaft,
        RoomEnemyPopulationDefinitions.CrabShaft,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.CrabShaft,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.CrabShaft);

    /// <summary>
    /// Inherits music and uses 3/4 parallax on the first axis only. Compare PlasmaSpark below,
    /// which uses a different music form and a 7/8 rate.
    /// </summary>
    public static RoomStateSettings PseudoPlasmaSpark { get; } = new(
        Name: "PseudoPlasmaSpark",
        RoomLevelDefinitions.PseudoPlasmaSpark,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.PseudoPlasmaSpark,
        RoomEnemyPopulationDefinitions.PseudoPlasmaSpark,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.PseudoPlasmaSpark,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.PseudoPlasmaSpark);

    /// <summary>
    /// First explicit use of the EastMaridia track on the Maridia data set, which later hallway,
    /// aqueduct and save rooms repeat. Neither background axis parallaxes.
    /// </summary>
    public static RoomStateSettings CrabHole { get; } = new(
        Name: "CrabHole",
        RoomLevelDefinitions.CrabHole,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.CrabHole,
        RoomEnemyPopulationDefinitions.CrabHole,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.CrabHole,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.CrabHole);

    /// <summary>
    /// Still uses SandlessMaridia graphics and a level-sourced background with 3/4 parallax on the
    /// first axis. WestSandHall itself switches to SandyMaridia with a placed background.
    /// </summary>
    public static RoomStateSettings WestSandHallTunnel { get; } = new(
        Name: "WestSandHallTunnel",
        RoomLevelDefinitions.WestSandHallTunnel,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WestSandHallTunnel,
        RoomEnemyPopulationDefinitions.WestSandHallTunnel,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WestSandHallTunnel,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestSandHallTunnel);

    /// <summary>
    /// Plain configuration: inherited music, no parallax on either axis, a level background and no
    /// main behavior. Only its per-room definitions set it apart.
    /// </summary>
    public static RoomStateSettings PlasmaTutorial { get; } = new(
        Name: "PlasmaTutorial",
        RoomLevelDefinitions.PlasmaTutorial,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.PlasmaTutorial,
        RoomEnemyPopulationDefinitions.PlasmaTutorial,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.PlasmaTutorial,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.PlasmaTutorial);

    /// <summary>
    /// Shares PlasmaTutorial's inherited music but parallaxes the first background axis at 3/4. The
    /// level, FX, enemies, scrolling and objects each come from a definition named Plasma.
    /// </summary>
    public static RoomStateSettings Plasma { get; } = new(
        Name: "Plasma",
        RoomLevelDefinitions.Plasma,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Plasma,
        RoomEnemyPopulationDefinitions.Plasma,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Plasma,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Plasma);

    /// <summary>
    /// Same shape as Plasma and WateringHole: the first axis parallaxes at 3/4, the second follows
    /// the foreground, and music is inherited.
    /// </summary>
    public static RoomStateSettings ThreadTheNeedle { get; } = new(
        Name: "ThreadTheNeedle",
        RoomLevelDefinitions.ThreadTheNeedle,
        RoomGraphicsSet.SandlessMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.ThreadTheNeedle,
        RoomEnemyPopulationDefinitions.ThreadTheNeedle,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.ThreadTheNeedle,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.ThreadTheNeedle);

    /// <summary>
    /// Names the EastMaridia track explicitly and parallaxes only the second axis at 3/4. Unlike
    /// Toilet, its main behavior stays None.
    /// </summary>
    public static RoomStateSettings MaridiaElevator { get; } = new(
        Name: "MaridiaElevator",
        RoomLevelDefinitions.MaridiaElevator,
        RoomGraphicsSet.SandlessMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.MaridiaElevator,
        RoomEnemyPopulationDefinitions.MaridiaElevator,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.MaridiaElevator,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MaridiaElevator);

    /// <summary>
    /// The only state in this class whose parallax rate is ParallaxRate.Of(7, 8) instead of 3/4,
    /// applied to the first axis. Its music passes a null data set together with
    /// RoomMusicTrack.PlaysAreaTheme, which is a different form from RoomMusic.Inherited.
    /// </summary>
    public static RoomStateSettings PlasmaSpark { get; } = new(
        Name: "PlasmaSpark",
        RoomLevelDefinitions.PlasmaSpark,
        RoomGraphicsSet.SandlessMaridia,
        // Plays area theme - intentionally no music override
        new RoomMusic(DataSet: null, RoomMusicTrack.PlaysAreaTheme),
        RoomFxDefinitions.PlasmaSpark,
        RoomEnemyPopulationDefinitions.PlasmaSpark,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(7, 8)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.PlasmaSpark,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.PlasmaSpark);

    /// <summary>
    /// Uses the same music form as PlasmaSpark: a null data set with the area theme. Its parallax
    /// is the usual 3/4, applied to the second axis rather than the first.
    /// </summary>
    public static RoomStateSettings Kassiuz { get; } = new(
        Name: "Kassiuz",
        RoomLevelDefinitions.Kassiuz,
        RoomGraphicsSet.SandlessMaridia,
        // Plays area theme - intentionally no music override
        new RoomMusic(DataSet: null, RoomMusicTrack.PlaysAreaTheme),
        RoomFxDefinitions.Kassiuz,
        RoomEnemyPopulationDefinitions.Kassiuz,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Kassiuz,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Kassiuz);

    /// <summary>
    /// Map station state built from the shared MapStationRoomDoorOnLeft level and MapStatues
    /// graphics. It uses the generic OpenWithTopAlignedBottomRow scroll definition that several
    /// save rooms also use. FX, enemies and objects remain room-specific.
    /// </summary>
    public static RoomStateSettings MaridiaMap { get; } = new(
        Name: "MaridiaMap",
        RoomLevelDefinitions.MapStationRoomDoorOnLeft,
        RoomGraphicsSet.MapStatues,
        RoomMusic.Inherited,
        RoomFxDefinitions.MaridiaMap,
        RoomEnemyPopulationDefinitions.MaridiaMap,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MaridiaMap);

    /// <summary>
    /// Reuses GlassTunnelSave's door-on-left save layout, SaveStation graphics and generic scroll
    /// definition. It names the Maridia data set with the EastMaridia track instead of RedBrinstar.
    /// </summary>
    public static RoomStateSettings ForgottenHighwaySave { get; } = new(
        Name: "ForgottenHighwaySave",
        RoomLevelDefinitions.SaveRoomDoorOnLeft,
        RoomGraphicsSet.SaveStation,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.ForgottenHighwaySave,
        RoomEnemyPopulationDefinitions.ForgottenHighwaySave,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.ForgottenHighwaySave);

    /// <summary>
    /// The only state here with a main behavior other than None, RoomMainBehavior.MaridiaElevatube,
    /// and the only one using RoomScrollDefinitions.AllOpen. It is also the first entry on
    /// SandyMaridia graphics, which every later entry uses except the save, refill and Draygon
    /// rooms.
    /// </summary>
    public static RoomStateSettings Toilet { get; } = new(
        Name: "Toilet",
        RoomLevelDefinitions.Toilet,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Toilet,
        RoomEnemyPopulationDefinitions.Toilet,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.AllOpen,
        null,
        RoomMainBehavior.MaridiaElevatube,
        RoomObjectPopulationDefinitions.Toilet);

    /// <summary>
    /// SandyMaridia room with inherited music and no parallax. Every room-specific part comes from
    /// definitions named BugSandHole.
    /// </summary>
    public static RoomStateSettings BugSandHole { get; } = new(
        Name: "BugSandHole",
        RoomLevelDefinitions.BugSandHole,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.BugSandHole,
        RoomEnemyPopulationDefinitions.BugSandHole,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.BugSandHole,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.BugSandHole);

    /// <summary>
    /// Placed MaridiaGreenWall background, with 3/4 parallax on the first axis and a Fixed second
    /// axis. EastSandHall uses the same background, scroll modes and generic scroll definition, so
    /// an edit meant for both halls must be made in both entries.
    /// </summary>
    public static RoomStateSettings WestSandHall { get; } = new(
        Name: "WestSandHall",
        RoomLevelDefinitions.WestSandHall,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WestSandHall,
        RoomEnemyPopulationDefinitions.WestSandHall,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestSandHall,
        Background: LibraryBackgroundDefinitions.MaridiaGreenWall);

    /// <summary>
    /// Inherits music and parallaxes only the second background axis at 3/4 over the level
    /// background.
    /// </summary>
    public static RoomStateSettings Oasis { get; } = new(
        Name: "Oasis",
        RoomLevelDefinitions.Oasis,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Oasis,
        RoomEnemyPopulationDefinitions.Oasis,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Oasis,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Oasis);

    /// <summary>
    /// Matches WestSandHall in every slot that is not room-specific: the MaridiaGreenWall placed
    /// background, 3/4 parallax then Fixed, and OpenWithTopAlignedBottomRow scrolling.
    /// </summary>
    public static RoomStateSettings EastSandHall { get; } = new(
        Name: "EastSandHall",
        RoomLevelDefinitions.EastSandHall,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.EastSandHall,
        RoomEnemyPopulationDefinitions.EastSandHall,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastSandHall,
        Background: LibraryBackgroundDefinitions.MaridiaGreenWall);

    /// <summary>
    /// Flat configuration: both axes follow the foreground and music is inherited. EastSandHole is
    /// built the same way from its own definitions.
    /// </summary>
    public static RoomStateSettings WestSandHole { get; } = new(
        Name: "WestSandHole",
        RoomLevelDefinitions.WestSandHole,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WestSandHole,
        RoomEnemyPopulationDefinitions.WestSandHole,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WestSandHole,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestSandHole);

    /// <summary>
    /// Counterpart of WestSandHole with identical shared settings. Only the per-room definitions
    /// named EastSandHole differ.
    /// </summary>
    public static RoomStateSettings EastSandHole { get; } = new(
        Name: "EastSandHole",
        RoomLevelDefinitions.EastSandHole,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.EastSandHole,
        RoomEnemyPopulationDefinitions.EastSandHole,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.EastSandHole,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastSandHole);

    /// <summary>
    /// Has no FX entry of its own and reads RoomFxDefinitions.QuicksandShaftsFallingSand instead.
    /// EastAqueductQuicksand, PlasmaBeachQuicksand and BotwoonQuicksand read that same member, so
    /// changing it affects all four shafts.
    /// </summary>
    public static RoomStateSettings WestAqueductQuicksand { get; } = new(
        Name: "WestAqueductQuicksand",
        RoomLevelDefinitions.WestAqueductQuicksand,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.QuicksandShaftsFallingSand,
        RoomEnemyPopulationDefinitions.WestAqueductQuicksand,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WestAqueductQuicksand,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestAqueductQuicksand);

    /// <summary>
    /// Second reader of the shared falling-sand FX. Its level, enemies, scroll and objects are its
    /// own, and both axes follow the foreground.
    /// </summary>
    public static RoomStateSettings EastAqueductQuicksand { get; } = new(
        Name: "EastAqueductQuicksand",
        RoomLevelDefinitions.EastAqueductQuicksand,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.QuicksandShaftsFallingSand,
        RoomEnemyPopulationDefinitions.EastAqueductQuicksand,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.EastAqueductQuicksand,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastAqueductQuicksand);

    /// <summary>
    /// Names the EastMaridia track explicitly and parallaxes the first axis at 3/4. The quicksand
    /// shafts beside it in this list inherit music instead.
    /// </summary>
    public static RoomStateSettings Aqueduct { get; } = new(
        Name: "Aqueduct",
        RoomLevelDefinitions.Aqueduct,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.Aqueduct,
        RoomEnemyPopulationDefinitions.Aqueduct,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Aqueduct,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Aqueduct);

    /// <summary>
    /// Uses the generic OpenWithTopAlignedBottomRow scroll definition rather than one named
    /// Butterfly. Its level, FX, enemies and objects stay room-specific.
    /// </summary>
    public static RoomStateSettings Butterfly { get; } = new(
        Name: "Butterfly",
        RoomLevelDefinitions.Butterfly,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Butterfly,
        RoomEnemyPopulationDefinitions.Butterfly,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Butterfly);

    /// <summary>
    /// Explicit EastMaridia music with 3/4 parallax on the first axis, the same shared settings as
    /// Aqueduct and BotwoonEnergyTank.
    /// </summary>
    public static RoomStateSettings BotwoonHallway { get; } = new(
        Name: "BotwoonHallway",
        RoomLevelDefinitions.BotwoonHallway,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.BotwoonHallway,
        RoomEnemyPopulationDefinitions.BotwoonHallway,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.BotwoonHallway,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.BotwoonHallway);

    /// <summary>
    /// Inherited music with 3/4 parallax on the second axis. EastPants carries the same shared
    /// settings with its own per-room definitions.
    /// </summary>
    public static RoomStateSettings Pants { get; } = new(
        Name: "Pants",
        RoomLevelDefinitions.Pants,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Pants,
        RoomEnemyPopulationDefinitions.Pants,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Pants,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Pants);

    /// <summary>
    /// Same shared settings as Pants: inherited music and second-axis 3/4 parallax. Level, FX,
    /// enemies, scroll and objects are read from definitions named EastPants.
    /// </summary>
    public static RoomStateSettings EastPants { get; } = new(
        Name: "EastPants",
        RoomLevelDefinitions.EastPants,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.EastPants,
        RoomEnemyPopulationDefinitions.EastPants,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.EastPants,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastPants);

    /// <summary>
    /// First-axis 3/4 parallax, second axis following the foreground, and inherited music. The
    /// room-specific parts are read from definitions named Springball.
    /// </summary>
    public static RoomStateSettings Springball { get; } = new(
        Name: "Springball",
        RoomLevelDefinitions.Springball,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Springball,
        RoomEnemyPopulationDefinitions.Springball,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Springball,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Springball);

    /// <summary>
    /// No parallax on either axis and inherited music. All room-specific data is keyed to
    /// BelowBotwoonEnergyTank.
    /// </summary>
    public static RoomStateSettings BelowBotwoonEnergyTank { get; } = new(
        Name: "BelowBotwoonEnergyTank",
        RoomLevelDefinitions.BelowBotwoonEnergyTank,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.BelowBotwoonEnergyTank,
        RoomEnemyPopulationDefinitions.BelowBotwoonEnergyTank,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.BelowBotwoonEnergyTank,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.BelowBotwoonEnergyTank);

    /// <summary>
    /// Same flat scroll setup as BelowBotwoonEnergyTank. Level, FX, enemies, scroll and objects
    /// come from Colosseum definitions.
    /// </summary>
    public static RoomStateSettings Colosseum { get; } = new(
        Name: "Colosseum",
        RoomLevelDefinitions.Colosseum,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Colosseum,
        RoomEnemyPopulationDefinitions.Colosseum,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Colosseum,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Colosseum);

    /// <summary>
    /// The only save room with the SaveRoomDoorOnRight layout. It is also the only save room with a
    /// room-specific scroll definition rather than OpenWithTopAlignedBottomRow. Music names the
    /// EastMaridia track.
    /// </summary>
    public static RoomStateSettings AqueductSave { get; } = new(
        Name: "AqueductSave",
        RoomLevelDefinitions.SaveRoomDoorOnRight,
        RoomGraphicsSet.SaveStation,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.AqueductSave,
        RoomEnemyPopulationDefinitions.AqueductSave,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.AqueductSave,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.AqueductSave);

    /// <summary>
    /// Default state of this room. ThePreciousWhenAreaBossDead repeats every slot except Name and
    /// music, where it replaces RoomMusic.Inherited with the explicit Maridia data set and
    /// EastMaridia track.
    /// </summary>
    public static RoomStateSettings ThePreciousDefault { get; } = new(
        Name: "ThePreciousDefault",
        RoomLevelDefinitions.ThePrecious,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.ThePrecious,
        RoomEnemyPopulationDefinitions.ThePrecious,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.ThePrecious,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.ThePrecious);

    /// <summary>
    /// Reads the same level, FX, enemy, scroll and object definitions as ThePreciousDefault. Music
    /// is the only setting that changes between the two states.
    /// </summary>
    public static RoomStateSettings ThePreciousWhenAreaBossDead { get; } = new(
        Name: "ThePreciousWhenAreaBossDead",
        RoomLevelDefinitions.ThePrecious,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.ThePrecious,
        RoomEnemyPopulationDefinitions.ThePrecious,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.ThePrecious,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.ThePrecious);

    /// <summary>
    /// Explicit EastMaridia music with first-axis 3/4 parallax, matching BotwoonHallway. Every
    /// other part is read from definitions named BotwoonEnergyTank.
    /// </summary>
    public static RoomStateSettings BotwoonEnergyTank { get; } = new(
        Name: "BotwoonEnergyTank",
        RoomLevelDefinitions.BotwoonEnergyTank,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.BotwoonEnergyTank,
        RoomEnemyPopulationDefinitions.BotwoonEnergyTank,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.BotwoonEnergyTank,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.BotwoonEnergyTank);

    /// <summary>
    /// Save room using SaveRoomDoorsOnBothSides, the third save layout in this class, with
    /// SaveStation graphics and the generic scroll definition. Music is the explicit EastMaridia
    /// track.
    /// </summary>
    public static RoomStateSettings DraygonSave { get; } = new(
        Name: "DraygonSave",
        RoomLevelDefinitions.SaveRoomDoorsOnBothSides,
        RoomGraphicsSet.SaveStation,
        new RoomMusic(MusicDataSet.Maridia, RoomMusicTrack.Plays(MusicTrack.EastMaridia)),
        RoomFxDefinitions.DraygonSave,
        RoomEnemyPopulationDefinitions.DraygonSave,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.DraygonSave);

    /// <summary>
    /// Refill room on BlueRefill graphics with its own level data and the generic
    /// OpenWithTopAlignedBottomRow scroll. MaridiaEnergyRefill does the opposite: it uses a shared
    /// level layout and a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings MaridiaMissileRefill { get; } = new(
        Name: "MaridiaMissileRefill",
        RoomLevelDefinitions.MaridiaMissileRefill,
        RoomGraphicsSet.BlueRefill,
        RoomMusic.Inherited,
        RoomFxDefinitions.MaridiaMissileRefill,
        RoomEnemyPopulationDefinitions.MaridiaMissileRefill,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.OpenWithTopAlignedBottomRow,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MaridiaMissileRefill);

    /// <summary>
    /// Third reader of the shared QuicksandShaftsFallingSand FX. Both axes follow the foreground
    /// and music is inherited.
    /// </summary>
    public static RoomStateSettings PlasmaBeachQuicksand { get; } = new(
        Name: "PlasmaBeachQuicksand",
        RoomLevelDefinitions.PlasmaBeachQuicksand,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.QuicksandShaftsFallingSand,
        RoomEnemyPopulationDefinitions.PlasmaBeachQuicksand,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.PlasmaBeachQuicksand,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.PlasmaBeachQuicksand);

    /// <summary>
    /// Fourth and last reader of the shared falling-sand FX, so an edit to that FX definition
    /// reaches this room as well. The remaining parts are room-specific.
    /// </summary>
    public static RoomStateSettings BotwoonQuicksand { get; } = new(
        Name: "BotwoonQuicksand",
        RoomLevelDefinitions.BotwoonQuicksand,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.QuicksandShaftsFallingSand,
        RoomEnemyPopulationDefinitions.BotwoonQuicksand,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.BotwoonQuicksand,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.BotwoonQuicksand);

    /// <summary>
    /// The only entry that passes a SetupBehavior, RoomSetupBehavior.SpawnShaktoolController.
    /// ShaktoolWhenShaktoolClearedPath omits it and uses different level data, but keeps the same
    /// FX, enemies, scroll and objects.
    /// </summary>
    public static RoomStateSettings ShaktoolDefault { get; } = new(
        Name: "ShaktoolDefault",
        RoomLevelDefinitions.ShaktoolDefault,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Shaktool,
        RoomEnemyPopulationDefinitions.Shaktool,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Shaktool,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Shaktool,
        SetupBehavior: RoomSetupBehavior.SpawnShaktoolController);

    /// <summary>
    /// Differs from ShaktoolDefault in Name and level data, and in leaving SetupBehavior at its
    /// parameter default instead of requesting SpawnShaktoolController.
    /// </summary>
    public static RoomStateSettings ShaktoolWhenShaktoolClearedPath { get; } = new(
        Name: "ShaktoolWhenShaktoolClearedPath",
        RoomLevelDefinitions.ShaktoolWhenShaktoolClearedPath,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.Shaktool,
        RoomEnemyPopulationDefinitions.Shaktool,
        new BackgroundScrollModes(
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Shaktool,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Shaktool);

    /// <summary>
    /// Flat configuration with inherited music and both axes following the foreground. Every
    /// room-specific part is read from definitions named HalfieClimb.
    /// </summary>
    public static RoomStateSettings HalfieClimb { get; } = new(
        Name: "HalfieClimb",
        RoomLevelDefinitions.HalfieClimb,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.HalfieClimb,
        RoomEnemyPopulationDefinitions.HalfieClimb,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.HalfieClimb,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.HalfieClimb);

    /// <summary>
    /// Uses the MiniBossFight data set with the MiniBossBattle track, a music choice no other entry
    /// here makes. BotwoonWhenAreaMiniBossDead shares every other slot.
    /// </summary>
    public static RoomStateSettings BotwoonDefault { get; } = new(
        Name: "BotwoonDefault",
        RoomLevelDefinitions.Botwoon,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(MusicDataSet.MiniBossFight, RoomMusicTrack.Plays(MusicTrack.MiniBossBattle)),
        RoomFxDefinitions.Botwoon,
        RoomEnemyPopulationDefinitions.Botwoon,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Botwoon,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Botwoon);

    /// <summary>
    /// Same as BotwoonDefault except for Name and music. Its music passes a null data set with the
    /// Elevator track, the form SpaceJump and DraygonWhenAreaBossDead also use.
    /// </summary>
    public static RoomStateSettings BotwoonWhenAreaMiniBossDead { get; } = new(
        Name: "BotwoonWhenAreaMiniBossDead",
        RoomLevelDefinitions.Botwoon,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(DataSet: null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        RoomFxDefinitions.Botwoon,
        RoomEnemyPopulationDefinitions.Botwoon,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.Botwoon,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Botwoon);

    /// <summary>
    /// Null data set with the Elevator track, like the boss-dead states. Both background axes
    /// follow the foreground.
    /// </summary>
    public static RoomStateSettings SpaceJump { get; } = new(
        Name: "SpaceJump",
        RoomLevelDefinitions.SpaceJump,
        RoomGraphicsSet.SandyMaridia,
        new RoomMusic(DataSet: null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        RoomFxDefinitions.SpaceJump,
        RoomEnemyPopulationDefinitions.SpaceJump,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.SpaceJump,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.SpaceJump);

    /// <summary>
    /// Built on the shared EnergyRefillRoomDoorOnLeft level with BlueRefill graphics. Unlike the
    /// other shared-layout rooms, it reads a room-specific scroll definition.
    /// </summary>
    public static RoomStateSettings MaridiaEnergyRefill { get; } = new(
        Name: "MaridiaEnergyRefill",
        RoomLevelDefinitions.EnergyRefillRoomDoorOnLeft,
        RoomGraphicsSet.BlueRefill,
        RoomMusic.Inherited,
        RoomFxDefinitions.MaridiaEnergyRefill,
        RoomEnemyPopulationDefinitions.MaridiaEnergyRefill,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.MaridiaEnergyRefill,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.MaridiaEnergyRefill);

    /// <summary>
    /// Inherited music with 3/4 parallax on the second axis. EastCactusAlley differs by having no
    /// parallax at all.
    /// </summary>
    public static RoomStateSettings WestCactusAlley { get; } = new(
        Name: "WestCactusAlley",
        RoomLevelDefinitions.WestCactusAlley,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.WestCactusAlley,
        RoomEnemyPopulationDefinitions.WestCactusAlley,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.ParallaxAt(ParallaxRate.Of(3, 4)),
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.WestCactusAlley,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.WestCactusAlley);

    /// <summary>
    /// No parallax on either axis and inherited music. Every room-specific part is read from
    /// definitions named EastCactusAlley.
    /// </summary>
    public static RoomStateSettings EastCactusAlley { get; } = new(
        Name: "EastCactusAlley",
        RoomLevelDefinitions.EastCactusAlley,
        RoomGraphicsSet.SandyMaridia,
        RoomMusic.Inherited,
        RoomFxDefinitions.EastCactusAlley,
        RoomEnemyPopulationDefinitions.EastCactusAlley,
        new BackgroundScrollModes(
            BackgroundAxisScroll.FollowsForeground,
            BackgroundAxisScroll.FollowsForeground,
            RoomBackgroundSource.Level),
        RoomScrollDefinitions.EastCactusAlley,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.EastCactusAlley);

    /// <summary>
    /// Uses the Draygon graphics set and the RidleyAndDraygonBattles data set, both found nowhere
    /// else in this class. Both background axes are Fixed over a placed
    /// LibraryBackgroundDefinitions.BossBody background. Its enemy population is one of only two
    /// here keyed to a state rather than a room.
    /// </summary>
    public static RoomStateSettings DraygonDefault { get; } = new(
        Name: "DraygonDefault",
        RoomLevelDefinitions.Draygon,
        RoomGraphicsSet.Draygon,
        new RoomMusic(MusicDataSet.RidleyAndDraygonBattles, RoomMusicTrack.Plays(MusicTrack.RidleyAndDraygonBattle)),
        RoomFxDefinitions.Draygon,
        RoomEnemyPopulationDefinitions.DraygonDefault,
        new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        RoomScrollDefinitions.Draygon,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Draygon,
        Background: LibraryBackgroundDefinitions.BossBody);

    /// <summary>
    /// Keeps DraygonDefault's level, graphics, FX, fixed scroll modes, scroll definition and
    /// objects. It changes three slots: null-data-set Elevator music, the DraygonWhenAreaBossDead
    /// enemy population, and LibraryBackgroundDefinitions.Cleared as the placed background.
    /// </summary>
    public static RoomStateSettings DraygonWhenAreaBossDead { get; } = new(
        Name: "DraygonWhenAreaBossDead",
        RoomLevelDefinitions.Draygon,
        RoomGraphicsSet.Draygon,
        new RoomMusic(DataSet: null, RoomMusicTrack.Plays(MusicTrack.Elevator)),
        RoomFxDefinitions.Draygon,
        RoomEnemyPopulationDefinitions.DraygonWhenAreaBossDead,
        new BackgroundScrollModes(
            BackgroundAxisScroll.Fixed,
            BackgroundAxisScroll.Fixed,
            RoomBackgroundSource.Placed),
        RoomScrollDefinitions.Draygon,
        null,
        RoomMainBehavior.None,
        RoomObjectPopulationDefinitions.Draygon,
        Background: LibraryBackgroundDefinitions.Cleared);
}
