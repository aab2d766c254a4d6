using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.SpacePirates.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// The Ninja Space Pirate's animation vocabulary and beats — the timing and frames of
/// each animation only. Everything that is *done* when a frame is shown — aiming and
/// throwing a claw, starting an action, playing a sound — is a
/// <see cref="NinjaSpacePirateCue"/> carried in these beats and interpreted by the actor.
/// Each animation exists once for each facing.
/// </summary>
internal static partial class NinjaSpacePirateAnimations
{
    // How long, in update-steps, a held pose is shown.
    private const int ReadyPoseUpdates = 10;
    /// <summary>
    /// Running frames change every 5 steps, twice as often as the ready poses; only the run to the
    /// post uses this.
    /// </summary>
    private const int RunningPoseUpdates = 5;
    private const int SpinningPoseUpdates = 1;

    /// <summary>
    /// How far ahead of the pirate a thrown claw is aimed: the first throw a little
    /// high, the second a little low — eight pixels up, eight pixels down.
    /// </summary>
    private static Offset16<RoomPixels> HighThrow { get; } = new(32, -8);
    /// <summary>
    /// The low throw is aimed both nearer and lower: 16 pixels ahead against the high throw's 32,
    /// and 8 down where the high one is 8 up. The claw attack throws high then low; the spin jump
    /// throws only the high one.
    /// </summary>
    private static Offset16<RoomPixels> LowThrow { get; } = new(16, 8);

    /// <summary>
    /// The animation vocabulary engaged with each side of the pirate: entered,
    /// traversed and finished facing that way.
    /// </summary>
    private static FacedSegments LeftSegments { get; } = new(
        ClawAttack: NinjaSpacePirateSegment.ClawAttackLeft,
        SpinJump: NinjaSpacePirateSegment.SpinJumpLeft,
        SpinJumpSpinning: NinjaSpacePirateSegment.SpinJumpLeftSpinning,
        Active: NinjaSpacePirateSegment.ActiveFacingLeft,
        ActiveStance: NinjaSpacePirateSegment.ActiveFacingLeftStance,
        Flinch: NinjaSpacePirateSegment.FlinchFacingLeft,
        DivekickJump: NinjaSpacePirateSegment.DivekickLeftJump,
        DivekickJumpFlash: NinjaSpacePirateSegment.DivekickLeftJumpFlash,
        DivekickDive: NinjaSpacePirateSegment.DivekickLeftDive,
        WalkToPost: NinjaSpacePirateSegment.WalkToLeftPost,
        RunningToPost: NinjaSpacePirateSegment.RunningToLeftPost,
        AwaitingSamus: NinjaSpacePirateSegment.AwaitingSamusFacingLeft,
        LookingAround: NinjaSpacePirateSegment.LookingAroundFacingLeft,
        Land: NinjaSpacePirateSegment.LandFacingLeft,
        LandReady: NinjaSpacePirateSegment.LandFacingLeftReady,
        Kick: NinjaSpacePirateSegment.KickFacingLeft);

    /// <summary>
    /// Must stay above Segments and StartingAt. Static property initializers run in the order
    /// written, and both of those read LeftSegments and RightSegments, so moving either below them
    /// would hand FacedBeats and FacedStarts null and fail the type's initialization. No segment
    /// here may also appear in LeftSegments: the two facings' dictionaries are joined with
    /// ToDictionary, which throws on a repeated key. Within one facing a repeat fails silently
    /// instead, because the indexer initializers in FacedBeats and FacedStarts overwrite and the
    /// later entry wins.
    /// </summary>
    private static FacedSegments RightSegments { get; } = new(
        ClawAttack: NinjaSpacePirateSegment.ClawAttackRight,
        SpinJump: NinjaSpacePirateSegment.SpinJumpRight,
        SpinJumpSpinning: NinjaSpacePirateSegment.SpinJumpRightSpinning,
        Active: NinjaSpacePirateSegment.ActiveFacingRight,
        ActiveStance: NinjaSpacePirateSegment.ActiveFacingRightStance,
        Flinch: NinjaSpacePirateSegment.FlinchFacingRight,
        DivekickJump: NinjaSpacePirateSegment.DivekickRightJump,
        DivekickJumpFlash: NinjaSpacePirateSegment.DivekickRightJumpFlash,
        DivekickDive: NinjaSpacePirateSegment.DivekickRightDive,
        WalkToPost: NinjaSpacePirateSegment.WalkToRightPost,
        RunningToPost: NinjaSpacePirateSegment.RunningToRightPost,
        AwaitingSamus: NinjaSpacePirateSegment.AwaitingSamusFacingRight,
        LookingAround: NinjaSpacePirateSegment.LookingAroundFacingRight,
        Land: NinjaSpacePirateSegment.LandFacingRight,
        LandReady: NinjaSpacePirateSegment.LandFacingRightReady,
        Kick: NinjaSpacePirateSegment.KickFacingRight);

    /// <summary>
    /// The beats of every pose and animation, for both facings
    /// (<see cref="FacedBeats"/>); the right-facing claw attack plays its second
    /// throw's sound late.
    /// </summary>
    internal static AnimationSegments<NinjaSpacePirateSegment, EnemyFrameId, NinjaSpacePirateCue> Segments { get; } =
        new(FacedBeats(NinjaSpacePirateSide.Left, NinjaSpacePirateSide.Right, LeftSegments, ClawThrow)
            .Concat(FacedBeats(NinjaSpacePirateSide.Right, NinjaSpacePirateSide.Left, RightSegments, ClawThrowSoundingLate))
            .ToDictionary(pair => pair.Key, pair => pair.Value));

    /// <summary>
    /// Every pose and every start beat of one facing; <paramref name="opposite"/> is
    /// the side the pirate turns to on landing, and <paramref name="secondThrow"/>
    /// performs the second claw throw of the claw attack.
    /// </summary>
    private static Dictionary<NinjaSpacePirateSegment, AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[]> FacedBeats(
        NinjaSpacePirateSide side,
        NinjaSpacePirateSide opposite,
        NinjaSpacePirateAnimations.FacedSegments segments,
        Func<NinjaSpacePirateClawPoses, Offset16<RoomPixels>, AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[]> secondThrow) =>
    new()
    {
        [segments.ClawAttack] =
        [
            // Standing still, then two throws: one high, one low.
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            ..ClawThrow(side.Claw, side.Ahead(HighThrow)),
            ..secondThrow(side.Claw, side.Ahead(LowThrow)),
        ],
        [segments.SpinJump] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            ..ClawThrow(side.Claw, side.Ahead(HighThrow)),
            // Back to the spin's own speed, into the crouch, and on into the rising leap.
            Cue(new NinjaSpacePirateCue.Signal(NinjaSpacePirateCueKind.ResetSpinSpeed)),
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            Show(side.Claw.Crouch, 8),
            Cue(new NinjaSpacePirateCue.BeginHeading(NinjaSpacePirateAction.SpinJumpRising, side.Facing)),
        ],
        [segments.SpinJumpSpinning] =
        [
            Cue(new NinjaSpacePirateCue.PlaySound(NinjaSpacePirateSoundDefinitions.SpinJump)),
            ..AnimationBeats<EnemyFrameId, NinjaSpacePirateCue>.Steady(1, side.Spinning),
        ],
        [segments.Active] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.Active)),
        ],
        [segments.ActiveStance] =
        [
            ..Ready(side),
            // Standing still once the ready poses are done; only then does the active
            // schedule start.
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            Cue(new NinjaSpacePirateCue.Signal(NinjaSpacePirateCueKind.StartActive)),
        ],
        [segments.Flinch] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            Show(side.Flinch, 16),
        ],
        [segments.DivekickJump] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            NinjaSpacePirateAnimations.Show(side.LeapCrouch, 8),
            Cue(new NinjaSpacePirateCue.Signal(NinjaSpacePirateCueKind.StartDivekick)),
            // Heading the way he faces as he leaps.
            Cue(new NinjaSpacePirateCue.BeginHeading(NinjaSpacePirateAction.DivekickJump, side.Facing)),
        ],
        [segments.DivekickJumpFlash] =
        [
            Cue(new NinjaSpacePirateCue.SetShading(NinjaSpacePirateShades.Stance)),
            NinjaSpacePirateAnimations.Show(side.TuckedJump, 4),
            Cue(new NinjaSpacePirateCue.SetShading(NinjaSpacePirateShades.GoldWallFlash)),
            NinjaSpacePirateAnimations.Show(side.TuckedJump, 4),
        ],
        [segments.DivekickDive] =
        [
            Cue(new NinjaSpacePirateCue.SetShading(NinjaSpacePirateShades.GoldWallFlash)),
            Cue(new NinjaSpacePirateCue.BeginHeading(NinjaSpacePirateAction.DivekickDive, side.Facing)),
            Cue(new NinjaSpacePirateCue.PlaySound(NinjaSpacePirateSoundDefinitions.Attack)),
            Hold(side.DiveKick),
        ],
        [segments.WalkToPost] =
        [
            Cue(new NinjaSpacePirateCue.BeginHeading(NinjaSpacePirateAction.DivekickWalkToPost, side.Facing)),
        ],
        [segments.RunningToPost] =
        [
            ..AnimationBeats<EnemyFrameId, NinjaSpacePirateCue>.Steady(RunningPoseUpdates, side.Running),
        ],
        [segments.AwaitingSamus] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.AwaitingSamus)),
        ],
        [segments.LookingAround] =
        [
            Show(side.LookingAtViewer, 32),
            Show(side.Standing, ReadyPoseUpdates),
            Show(side.LookingAway, 32),
            Show(side.Standing, ReadyPoseUpdates),
            Show(side.LookingAtViewer, 32),
        ],
        [segments.Land] =
        [
            Cue(new NinjaSpacePirateCue.SetShading(NinjaSpacePirateShades.Stance)),
            // Standing still the moment of landing.
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            Show(side.Standing, 4),
            Show(side.LookingAtViewer, 8),
            Show(EnemyFrameId.NinjaPirateFacingViewer, 4),
            // Turning round to stand facing the other side.
            Show(opposite.Standing, 4),
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.ReadyToDivekick)),
        ],
        // Standing ready facing the other side at the end of the landing.
        [segments.LandReady] =
        [
            ..Ready(opposite),
        ],
        [segments.Kick] =
        [
            Cue(new NinjaSpacePirateCue.Begin(NinjaSpacePirateAction.StandingStill)),
            Show(side.KickChambered, 4),
            Cue(new NinjaSpacePirateCue.PlaySound(NinjaSpacePirateSoundDefinitions.Attack)),
            Show(side.KickExtending, 4),
            Show(side.KickExtended, 32),
            Show(side.KickExtending, 4),
        ],
    };

    /// <summary>
    /// The segments of one facing.
    /// </summary>
    /// <param name="ClawAttack">Standing, wound up and thrown twice.</param>
    /// <param name="SpinJump">The leap, throwing first.</param>
    /// <param name="SpinJumpSpinning">Spinning as he rises.</param>
    /// <param name="Active">Between attacks.</param>
    /// <param name="ActiveStance">Standing ready before the active schedule starts.</param>
    /// <param name="Flinch">Flinching.</param>
    /// <param name="DivekickJump">Leaping into the divekick.</param>
    /// <param name="DivekickJumpFlash">The leap's flash.</param>
    /// <param name="DivekickDive">Diving.</param>
    /// <param name="WalkToPost">Stepping up to the post.</param>
    /// <param name="RunningToPost">Running to the post.</param>
    /// <param name="AwaitingSamus">Waiting for Samus.</param>
    /// <param name="LookingAround">Looking about.</param>
    /// <param name="Land">Landing and turning round.</param>
    /// <param name="LandReady">Standing ready facing the other way after landing.</param>
    /// <param name="Kick">Kicking.</param>
    private sealed partial record FacedSegments(
        NinjaSpacePirateSegment ClawAttack, NinjaSpacePirateSegment SpinJump,
        NinjaSpacePirateSegment SpinJumpSpinning, NinjaSpacePirateSegment Active,
        NinjaSpacePirateSegment ActiveStance, NinjaSpacePirateSegment Flinch,
        NinjaSpacePirateSegment DivekickJump, NinjaSpacePirateSegment DivekickJumpFlash,
        NinjaSpacePirateSegment DivekickDive, NinjaSpacePirateSegment WalkToPost,
        NinjaSpacePirateSegment RunningToPost, NinjaSpacePirateSegment AwaitingSamus,
        NinjaSpacePirateSegment LookingAround, NinjaSpacePirateSegment Land,
        NinjaSpacePirateSegment LandReady, NinjaSpacePirateSegment Kick) : IStateGraphNode;

    /// <summary>
    /// The animation that starts at each segment, for both facings: the claw attack,
    /// flinch and kick lead through the active state into the active stance; the
    /// other animations lead into their follow-up segment or hold.
    /// </summary>
    internal static Dictionary<NinjaSpacePirateSegment, Animation<NinjaSpacePirateSegment>> StartingAt { get; } =
        FacedStarts(LeftSegments).Concat(FacedStarts(RightSegments)).ToDictionary(pair => pair.Key, pair => pair.Value);

    /// <summary>The animation that starts at <paramref name="segment"/>.</summary>
    internal static Animation<NinjaSpacePirateSegment> StartingWith(NinjaSpacePirateSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// One facing's starts; <see cref="StartingAt"/> joins both.
    /// </summary>
    private static Dictionary<NinjaSpacePirateSegment, Animation<NinjaSpacePirateSegment>> FacedStarts(
        NinjaSpacePirateAnimations.FacedSegments segments) => new()
    {
        [segments.ClawAttack] = Active([segments.ClawAttack], segments.Active, segments.ActiveStance),
        // The leap leads into the spin.
        [segments.SpinJump] = Animation<NinjaSpacePirateSegment>.LeadingInto([Segments.Whole(segments.SpinJump)], [Segments.Whole(segments.SpinJumpSpinning)]),
        [segments.Active] = Active([], segments.Active, segments.ActiveStance),
        [segments.Flinch] = Active([segments.Flinch], segments.Active, segments.ActiveStance),
        // The divekick leap leads into its flash.
        [segments.DivekickJump] = Animation<NinjaSpacePirateSegment>.LeadingInto([Segments.Whole(segments.DivekickJump)], [Segments.Whole(segments.DivekickJumpFlash)]),
        [segments.DivekickDive] = new([Segments.Whole(segments.DivekickDive)], AnimationEnd.Holds),
        // The walk to the post leads into running to it.
        [segments.WalkToPost] = Animation<NinjaSpacePirateSegment>.LeadingInto([Segments.Whole(segments.WalkToPost)], [Segments.Whole(segments.RunningToPost)]),
        // Waiting for Samus leads into looking around.
        [segments.AwaitingSamus] = Animation<NinjaSpacePirateSegment>.LeadingInto([Segments.Whole(segments.AwaitingSamus)], [Segments.Whole(segments.LookingAround)]),
        // The landing leads into standing ready on the other side.
        [segments.Land] = Animation<NinjaSpacePirateSegment>.LeadingInto([Segments.Whole(segments.Land)], [Segments.Whole(segments.LandReady)]),
        [segments.Kick] = Active([segments.Kick], segments.Active, segments.ActiveStance),
    };

    /// <summary>
    /// The ready cycle goes feet close, apart, wide, then apart again, so the stance widens and
    /// narrows through apart instead of jumping from wide straight to close. At ReadyPoseUpdates of
    /// 10 per pose, one pass is 40 steps. ActiveStance plays it before signalling StartActive.
    /// LandReady plays it with the opposite side's poses, since the landing turns him round.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[] Ready(NinjaSpacePirateSide side) => [
        ..AnimationBeats<EnemyFrameId, NinjaSpacePirateCue>.Steady(
            ReadyPoseUpdates, side.ReadyFeetClose, side.ReadyFeetApart,
            side.ReadyFeetWide, side.ReadyFeetApart),
    ];

    /// <summary>
    /// Entering the active state: the segments <paramref name="before"/> it, then
    /// <paramref name="entry"/>, leading into <paramref name="stance"/>.
    /// </summary>
    private static Animation<NinjaSpacePirateSegment> Active(
        IReadOnlyList<NinjaSpacePirateSegment> before, NinjaSpacePirateSegment entry, NinjaSpacePirateSegment stance) =>
        Animation<NinjaSpacePirateSegment>.LeadingInto([.. before.Select(Segments.Whole), Segments.Whole(entry)], [Segments.Whole(stance)]);

    /// <summary>
    /// Winding up one claw and swinging it forward, then lowering back to the ready.
    /// The claw is thrown at the end of the swing, with the throw sound.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[] ClawThrow(
        NinjaSpacePirateClawPoses poses, Offset16<RoomPixels> offset) => [
        ..ClawWindUp(poses),
        Cue(new NinjaSpacePirateCue.ThrowClaw(poses.Facing, offset)),
        Cue(new NinjaSpacePirateCue.PlaySound(NinjaSpacePirateSoundDefinitions.Attack)),
        Show(poses.ClawsReady, 2),
        Show(poses.ClawsSweptDown, 2),
        Show(poses.UprightClawsLowered, 2),
    ];

    /// <summary>
    /// A throw whose sound lands one pose behind its artwork.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[] ClawThrowSoundingLate(
        NinjaSpacePirateClawPoses poses, Offset16<RoomPixels> offset) => [
        ..ClawWindUp(poses),
        Cue(new NinjaSpacePirateCue.ThrowClaw(poses.Facing, offset)),
        Show(poses.ClawsReady, 2),
        Cue(new NinjaSpacePirateCue.PlaySound(NinjaSpacePirateSoundDefinitions.Attack)),
        Show(poses.ClawsSweptDown, 2),
        Show(poses.UprightClawsLowered, 2),
    ];

    /// <summary>
    /// The wind-up shared by every claw throw is five poses of 5 steps and a forward swing of 2, so
    /// 27 steps pass before the ThrowClaw cue. With the 6 steps of follow-through, one throw runs
    /// 33 steps and the two-throw claw attack 66. Both throw variants reuse this, so a change here
    /// moves the throw in both facings alike; in the late variant the sound still trails the throw
    /// by the 2-step ClawsReady pose.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>[] ClawWindUp(
        NinjaSpacePirateClawPoses poses) => [
        Show(poses.Crouch, 5),
        Show(poses.ClawsReady, 5),
        Show(poses.ClawDrawnBack, 5),
        Show(poses.ClawRaisedHigh, 5),
        Show(poses.ClawRaisedOverhead, 5),
        Show(poses.ClawSwungForward, 2),
    ];

    /// <summary>One beat: hold a frame until the animation is left.</summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>.HeldFrame(frame);

    /// <summary>One beat: show a frame for a number of update-steps.</summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>.Frame(frame, duration);

    /// <summary>One beat: an event carried for the actor to interpret.</summary>
    private static AnimationBeat<EnemyFrameId, NinjaSpacePirateCue> Cue(NinjaSpacePirateCue cue) =>
        new AnimationBeat<EnemyFrameId, NinjaSpacePirateCue>.Event(cue);
}
