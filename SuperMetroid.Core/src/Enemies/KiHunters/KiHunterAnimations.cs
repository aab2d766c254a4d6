/*
 * Builds the Kihunter's animation data, meaning which frame shows for how long and where gameplay
 * cues fire. Helper patterns turn per-direction frame ids into beat arrays, and Segments stores
 * those arrays keyed by segment. StartingAt chains whole segments into an Animation for each
 * starting segment and gives each one an end behaviour. StartingWith looks up the entry for the
 * segment asked for. Segments is declared before StartingAt so it is initialised first within this
 * file, because StartingAt reads it.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

// Kihunter's animation grammar. The patterns (Hover, Swoop, Flap, Hop, Landing, Spit) are
// file-private helpers here, not a shared type.
internal static partial class KiHunterAnimations
{
    /// <summary>
    /// Shows 2 + 2 + 1 = 5 units of frames and then fires ReturnToFlying as its last beat, with no
    /// Hold after it. Swoop is chained into this segment, so a swoop also ends on this cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Hover(
        EnemyFrameId hunterHovering, EnemyFrameId dropped) =>
    [
        Show(hunterHovering, 2), // hanging with motionless wings
        Show(dropped,        2), // dropped, briefly
        Show(hunterHovering, 1), // back on the way up
        Cue(new KiHunterCue.Signal(KiHunterCueKind.ReturnToFlying)),
    ];

    /// <summary>
    /// Covers 2 + 6 + 2 + 2 + 2 + 32 = 46 units with no cue of its own. The hunterHovering argument
    /// is the same frame Hover uses for that direction, so the fourth beat matches the flying pose.
    /// StartingAt always follows this segment with Hover for the same side.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Swoop(
        EnemyFrameId armsBack, EnemyFrameId armsIn, EnemyFrameId hunterHovering,
        EnemyFrameId legsReaching, EnemyFrameId legsStretched) =>
    [
        Show(armsBack,        2), // arms up and back
        Show(armsIn,          6), // wings tight against the Kihunter's body
        Show(armsBack,        2), // arms back out
        Show(hunterHovering,  2), // returns to flying
        Show(legsReaching,    2), // legs begin to drop
        Show(legsStretched,  32), // legs fully extended, the long tuck
    ];

    /// <summary>
    /// A 5-unit cycle (2 + 2 + 1) with no cue. StartingAt loops it for both wing directions.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Flap(EnemyFrameId raised, EnemyFrameId mid, EnemyFrameId level) =>
    [
        Show(raised, 2),
        Show(mid,    2),
        Show(level,  1),
    ];

    /// <summary>
    /// The crouch frames add up to 8 + 8 + 11 + 2 + 2 = 31 units before StartHop fires. Because the
    /// cue comes before the Hold, the jump begins while the crouch is still on screen. The leaping
    /// frame then stays up with no duration for as long as the animation holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Hop(
        EnemyFrameId hunterCrouched, EnemyFrameId hunterCrouchingLow,
        EnemyFrameId hunterSpringing, EnemyFrameId hunterLeaping) =>
    [
        Show(hunterCrouched,    8), // crouched and ready to jump
        Show(hunterCrouchingLow, 8), // lower still
        Show(hunterSpringing,   11), // springing
        Show(hunterCrouchingLow, 2), // back to the low crouch
        Show(hunterCrouched,    2), // up to the crouch
        Cue(new KiHunterCue.Signal(KiHunterCueKind.StartHop)), // the leap starts from the crouch, before the leap frame takes over
        Hold(hunterLeaping), // left/right handled by XFlip
    ];

    /// <summary>
    /// Uses the same crouch frames as Hop but ends on a longer low crouch: 8 + 8 + 11 + 8 = 35
    /// units. It then fires StartWinglessThinking and holds the crouched frame, not a leap frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Landing(
        EnemyFrameId hunterCrouched, EnemyFrameId hunterCrouchingLow, EnemyFrameId hunterSpringing) =>
    [
        Show(hunterCrouched,    8), // crouched and ready to jump
        Show(hunterCrouchingLow, 8), // lower still
        Show(hunterSpringing,   11), // springing
        Show(hunterCrouchingLow, 8), // lower still
        Cue(new KiHunterCue.Signal(KiHunterCueKind.StartWinglessThinking)),
        Hold(hunterCrouched),
    ];

    /// <summary>
    /// The Spit cue fires after 32 + 6 + 16 + 2 = 56 units and carries the facing passed in. For
    /// example, SpitLeft passes HorizontalDirection.Left. The spent frame then shows for 24 more
    /// units, so StartWinglessThinking fires at 80 units. The segment finally settles on the same
    /// crouched frame it started with.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue>[] Spit(
        EnemyFrameId hunterCrouched, EnemyFrameId acidGathering, EnemyFrameId acidSwollen,
        EnemyFrameId acidSpat, HorizontalDirection facing, EnemyFrameId acidSpent) =>
    [
        Show(hunterCrouched,  32), // planted, lining up the shot
        Show(acidGathering,   6),  // acid gathering
        Show(acidSwollen,    16),  // acid swelled at the mouth
        Show(acidSpat,        2),
        Cue(new KiHunterCue.Spit(facing)),
        Show(acidSpent,      24),
        Cue(new KiHunterCue.Signal(KiHunterCueKind.StartWinglessThinking)),
        Hold(hunterCrouched),
    ];

    /// <summary>
    /// A timed beat. The duration is kept exactly as given; no scaling happens here.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, KiHunterCue>.Frame(frame, duration);

    /// <summary>
    /// An untimed beat. Every pattern that uses it places it last, so it becomes the frame the
    /// animation rests on.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, KiHunterCue>.HeldFrame(frame);

    /// <summary>
    /// A beat with no frame of its own that delivers a cue to the animation's consumer. Where it
    /// sits among the Show beats sets when that cue fires.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, KiHunterCue> Cue(KiHunterCue cue) =>
        new AnimationBeat<EnemyFrameId, KiHunterCue>.Event(cue);

    /// <summary>
    /// Each direction pair calls the same pattern with left-facing or right-facing frames.
    /// DetachedWings is the one entry built inline, as a single held frame. Any new segment needs
    /// an entry here before StartingAt can call Segments.Whole on it, and this property must stay
    /// declared above StartingAt so it is initialised first.
    /// </summary>
    internal static AnimationSegments<KiHunterSegment, EnemyFrameId, KiHunterCue> Segments { get; } = new(
        new Dictionary<KiHunterSegment, AnimationBeat<EnemyFrameId, KiHunterCue>[]>
        {
            [KiHunterSegment.FlyingLeft]    = Hover(EnemyFrameId.KiHunterHoveringFacingLeft,  EnemyFrameId.KiHunterHoveringFacingLeftDropped),
            [KiHunterSegment.SwoopLeft]     = Swoop(EnemyFrameId.KiHunterSwoopingFacingLeftArmsBack, EnemyFrameId.KiHunterSwoopingFacingLeftArmsIn, EnemyFrameId.KiHunterHoveringFacingLeft,  EnemyFrameId.KiHunterSwoopingFacingLeftLegsReaching, EnemyFrameId.KiHunterSwoopingFacingLeftLegsStretched),
            [KiHunterSegment.FlyingRight]   = Hover(EnemyFrameId.KiHunterHoveringFacingRight, EnemyFrameId.KiHunterHoveringFacingRightDropped),
            [KiHunterSegment.SwoopRight]    = Swoop(EnemyFrameId.KiHunterSwoopingFacingRightArmsBack, EnemyFrameId.KiHunterSwoopingFacingRightArmsIn, EnemyFrameId.KiHunterHoveringFacingRight, EnemyFrameId.KiHunterSwoopingFacingRightLegsReaching, EnemyFrameId.KiHunterSwoopingFacingRightLegsStretched),
            [KiHunterSegment.WingsLeft]     = Flap(EnemyFrameId.KiHunterWingsFacingLeftRaised,  EnemyFrameId.KiHunterWingsFacingLeftMid,  EnemyFrameId.KiHunterWingsFacingLeftLevel),
            [KiHunterSegment.WingsRight]    = Flap(EnemyFrameId.KiHunterWingsFacingRightRaised, EnemyFrameId.KiHunterWingsFacingRightMid, EnemyFrameId.KiHunterWingsFacingRightLevel),
            [KiHunterSegment.DetachedWings] = [Hold(EnemyFrameId.KiHunterDetachedWings)],
            [KiHunterSegment.JumpLeft]      = Hop(EnemyFrameId.KiHunterCrouchedFacingLeft,  EnemyFrameId.KiHunterCrouchingLowFacingLeft,  EnemyFrameId.KiHunterSpringingFacingLeft,  EnemyFrameId.KiHunterLeapingFacingLeft),
            [KiHunterSegment.JumpRight]     = Hop(EnemyFrameId.KiHunterCrouchedFacingRight, EnemyFrameId.KiHunterCrouchingLowFacingRight, EnemyFrameId.KiHunterSpringingFacingRight, EnemyFrameId.KiHunterLeapingFacingRight),
            [KiHunterSegment.LandLeft]      = Landing(EnemyFrameId.KiHunterCrouchedFacingLeft, EnemyFrameId.KiHunterCrouchingLowFacingLeft, EnemyFrameId.KiHunterSpringingFacingLeft),
            [KiHunterSegment.LandRight]     = Landing(EnemyFrameId.KiHunterCrouchedFacingRight, EnemyFrameId.KiHunterCrouchingLowFacingRight, EnemyFrameId.KiHunterSpringingFacingRight),
            [KiHunterSegment.SpitLeft]      = Spit(EnemyFrameId.KiHunterCrouchedFacingLeft, EnemyFrameId.KiHunterSpittingFacingLeftAcidGathering, EnemyFrameId.KiHunterSpittingFacingLeftAcidSwollen, EnemyFrameId.KiHunterSpittingFacingLeftAcidSpat, HorizontalDirection.Left,  EnemyFrameId.KiHunterSpittingFacingLeftAcidSpent),
            [KiHunterSegment.SpitRight]     = Spit(EnemyFrameId.KiHunterCrouchedFacingRight, EnemyFrameId.KiHunterSpittingFacingRightAcidGathering, EnemyFrameId.KiHunterSpittingFacingRightAcidSwollen, EnemyFrameId.KiHunterSpittingFacingRightAcidSpat, HorizontalDirection.Right, EnemyFrameId.KiHunterSpittingFacingRightAcidSpent),
        });

    // Hover holds on its single segment; swoop plays through into hover and holds there;
    // the flap loops; detached-wings holds; the hop, the landing, and the spit each play
    // through and hold their last frame.
    internal static Dictionary<KiHunterSegment, Animation<KiHunterSegment>> StartingAt { get; } = new()
    {
        [KiHunterSegment.FlyingLeft]    = new(new[] { Segments.Whole(KiHunterSegment.FlyingLeft) }, AnimationEnd.Holds),
        [KiHunterSegment.SwoopLeft]     = new(new[] { Segments.Whole(KiHunterSegment.SwoopLeft), Segments.Whole(KiHunterSegment.FlyingLeft) }, AnimationEnd.Holds),
        [KiHunterSegment.FlyingRight]   = new(new[] { Segments.Whole(KiHunterSegment.FlyingRight) }, AnimationEnd.Holds),
        [KiHunterSegment.SwoopRight]    = new(new[] { Segments.Whole(KiHunterSegment.SwoopRight), Segments.Whole(KiHunterSegment.FlyingRight) }, AnimationEnd.Holds),
        [KiHunterSegment.WingsLeft]     = Animation<KiHunterSegment>.Looping([Segments.Whole(KiHunterSegment.WingsLeft)]),
        [KiHunterSegment.WingsRight]    = Animation<KiHunterSegment>.Looping([Segments.Whole(KiHunterSegment.WingsRight)]),
        [KiHunterSegment.DetachedWings] = new(new[] { Segments.Whole(KiHunterSegment.DetachedWings) }, AnimationEnd.Holds),
        [KiHunterSegment.JumpLeft]      = new(new[] { Segments.Whole(KiHunterSegment.JumpLeft) }, AnimationEnd.Holds),
        [KiHunterSegment.JumpRight]     = new(new[] { Segments.Whole(KiHunterSegment.JumpRight) }, AnimationEnd.Holds),
        [KiHunterSegment.LandLeft]      = new(new[] { Segments.Whole(KiHunterSegment.LandLeft) }, AnimationEnd.Holds),
        [KiHunterSegment.LandRight]     = new(new[] { Segments.Whole(KiHunterSegment.LandRight) }, AnimationEnd.Holds),
        [KiHunterSegment.SpitLeft]      = new(new[] { Segments.Whole(KiHunterSegment.SpitLeft) }, AnimationEnd.Holds),
        [KiHunterSegment.SpitRight]     = new(new[] { Segments.Whole(KiHunterSegment.SpitRight) }, AnimationEnd.Holds),
    };

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a segment that has no entry in
    /// StartingAt. Every segment listed above has one, and the caller gets the same Animation
    /// instance on every call.
    /// </summary>
    internal static Animation<KiHunterSegment> StartingWith(KiHunterSegment segment) =>
        StartingAt[segment];
}
