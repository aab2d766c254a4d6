/*
 * Builds Draygon's animation tables from beats: frames shown for a duration, cues that fire boss
 * events, and pauses that only take time. Segments maps each DraygonSegment to a flat beat list.
 * StartingAt, StartingWith and the two final-whip properties compose those lists into Animation
 * values that hold, stop, loop, or play once and then lead into a follow-on list. Private helpers
 * generate each beat list from a left or right pose set, so both facings share one definition and
 * differ only in frame ids, directions and offsets. Static initializers run in textual order, so
 * Segments must stay above every member that reads it through Segments.Whole or Segments.Repeated.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonAnimations
{
    /// <summary>
    /// Times the whip segment repeats in the final-whip animations before the release-Samus cue
    /// fires, giving four TailWhipHit cues and four explosion sounds.
    /// </summary>
    private const int FinalWhips = 4;

    /// <summary>
    /// Duration of the TipOut frame that opens a real whip and a flail. With the five fixed lash
    /// frames (6+5+4+3+2+1 = 21), a lash lasts 2 + 21 = 23.
    /// </summary>
    private const int LashTipOutUpdates = 2;
    /// <summary>
    /// Duration of the Recoiling frame after a whip or flail. The recoil then lasts 3 + 21 = 24, so
    /// one whip segment's frames total 23 + 24 = 47.
    /// </summary>
    private const int LashRecoilUpdates = 3;
    /// <summary>
    /// The initial fake whip holds TipOut for 16 instead of 2, so its lash lasts 16 + 21 = 37, with
    /// the same body shifts as a real whip.
    /// </summary>
    private const int FakeWhipTipOutUpdates = 16;
    /// <summary>
    /// Recoiling is likewise held for 16 in the fake whip, giving 37 + 37 = 74 for the whole
    /// segment. Unlike the real whip, that segment fires no hit cue and no sound.
    /// </summary>
    private const int FakeWhipRecoilUpdates = 16;

    /// <summary>
    /// Beat lists keyed by segment. Rest and Delete are empty and differ only in how StartingAt
    /// ends them. The reset segments first start idle animations for body, eye, tail and arms, then
    /// track with the eye and show the shut jaw. Each eye-look segment is a single one-length frame
    /// that StartingAt holds. Whip segments put TailWhipHit and the explosion sound between the
    /// lash and the recoil, so the hit lands at the end of the swing. Flail segments have the sound
    /// but no hit cue.
    /// </summary>
    internal static AnimationSegments<DraygonSegment, EnemyFrameId, DraygonCue> Segments { get; } =
        new(
            new Dictionary<DraygonSegment, AnimationBeat<EnemyFrameId, DraygonCue>[]>
            {
                [DraygonSegment.Rest] = [],
                [DraygonSegment.BodyFacingLeftReset] =
                [
                    Cue(new DraygonCue.StartPartAnimations(
                        DraygonSegment.BodyFacingLeftIdle,
                        DraygonSegment.EyeFacingLeftIdle,
                        DraygonSegment.TailFacingLeftIdle,
                        DraygonSegment.ArmsFacingLeftIdle)),
                    Cue(new DraygonCue.TrackWithEye(HorizontalDirection.Left)),
                    Show(EnemyFrameId.DraygonBodyFacingLeftJawShut, 1),
                ],
                [DraygonSegment.BodyFacingRightReset] =
                [
                    Cue(new DraygonCue.StartPartAnimations(
                        DraygonSegment.BodyFacingRightIdle,
                        DraygonSegment.EyeFacingRightIdle,
                        DraygonSegment.TailFacingRightIdle,
                        DraygonSegment.ArmsFacingRightIdle)),
                    Cue(new DraygonCue.TrackWithEye(HorizontalDirection.Right)),
                    Show(EnemyFrameId.DraygonBodyFacingRightJawShut, 1),
                ],
                [DraygonSegment.ArmsFacingLeftIdle] = ArmsIdle(DraygonFacingPoses.Left),
                [DraygonSegment.ArmsFacingLeftNearSwoopApex] = ArmsNearSwoopApex(DraygonFacingPoses.Left),
                [DraygonSegment.ArmsFacingLeftGrab] = ArmsGrab(DraygonFacingPoses.Left),
                [DraygonSegment.BodyFacingLeftDying] = BodyDying(DraygonFacingPoses.Left),
                [DraygonSegment.BodyFacingLeftIdle] =
                [
                    Cue(new DraygonCue.TrackWithEye(HorizontalDirection.Left)),
                    Show(EnemyFrameId.DraygonBodyFacingLeftJawShut, 1),
                ],
                [DraygonSegment.BodyDyingCry] =
                [
                    Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.DyingCry)),
                    Cue(DraygonCue.SetBodyIntangible.Instance),
                ],
                [DraygonSegment.BodyDyingExplosions] = DyingExplosions(12),
                [DraygonSegment.BodyDyingParalysis] =
                [
                    Wait(1),
                    Cue(DraygonCue.ParalyseTailAndArms.Instance),
                ],
                [DraygonSegment.BodyDyingExplosionLoop] = DyingExplosions(16),
                [DraygonSegment.Delete] = [],
                [DraygonSegment.BodyFacingLeftFireGoop] = BodyFireGoop(DraygonFacingPoses.Left),
                [DraygonSegment.BodyFacingLeftRoar] = BodyRoar(DraygonFacingPoses.Left),
                [DraygonSegment.EyeFacingLeftIdle] = EyeIdle(DraygonFacingPoses.Left),
                [DraygonSegment.EyeFacingLeftDying] = EyeDying(DraygonFacingPoses.Left),
                [DraygonSegment.EyeFacingLeftDyingStare] = EyeDyingStare(DraygonFacingPoses.Left),
                [DraygonSegment.EyeFacingLeftDead] = EyeDead(DraygonFacingPoses.Left),
                [DraygonSegment.EyeFacingLeftLookingLeft] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingLeftOpen, 1),
                ],
                [DraygonSegment.EyeFacingLeftLookingRight] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingLeftBloodshot, 1),
                ],
                [DraygonSegment.EyeFacingLeftLookingUp] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingLeftNarrowing, 1),
                ],
                [DraygonSegment.EyeFacingLeftLookingDown] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingLeftClosing, 1),
                ],
                [DraygonSegment.TailFacingLeftIdle] = TailIdle(DraygonTailPoses.Left),
                [DraygonSegment.TailFacingLeftInitialFakeWhip] =
                [
                    .. ShiftingLash(DraygonTailPoses.Left, FakeWhipTipOutUpdates),
                    .. Recoil(DraygonTailPoses.Left, FakeWhipRecoilUpdates),
                ],
                [DraygonSegment.TailFacingLeftReleaseSamus] =
                [
                    Cue(DraygonCue.ReleaseSamus.Instance),
                ],
                [DraygonSegment.TailFacingLeftWhip] =
                [
                    .. ShiftingLash(DraygonTailPoses.Left, LashTipOutUpdates),
                    Cue(DraygonCue.TailWhipHit.Instance),
                    Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Explosion)),
                    .. Recoil(DraygonTailPoses.Left, LashRecoilUpdates),
                ],
                [DraygonSegment.TailFacingLeftFlail] =
                [
                    .. Lash(DraygonTailPoses.Left),
                    Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Explosion)),
                    .. Recoil(DraygonTailPoses.Left, LashRecoilUpdates),
                ],
                [DraygonSegment.ArmsFacingRightIdle] = ArmsIdle(DraygonFacingPoses.Right),
                [DraygonSegment.ArmsFacingRightNearSwoopApex] = ArmsNearSwoopApex(DraygonFacingPoses.Right),
                [DraygonSegment.ArmsFacingRightGrab] = ArmsGrab(DraygonFacingPoses.Right),
                [DraygonSegment.BodyFacingRightDying] = BodyDying(DraygonFacingPoses.Right),
                [DraygonSegment.BodyFacingRightIdle] =
                [
                    Cue(new DraygonCue.TrackWithEye(HorizontalDirection.Right)),
                    Show(EnemyFrameId.DraygonBodyFacingRightJawShut, 1),
                ],
                [DraygonSegment.BodyFacingRightFireGoop] = BodyFireGoop(DraygonFacingPoses.Right),
                [DraygonSegment.BodyFacingRightRoar] = BodyRoar(DraygonFacingPoses.Right),
                [DraygonSegment.EyeFacingRightIdle] = EyeIdle(DraygonFacingPoses.Right),
                [DraygonSegment.EyeFacingRightDying] = EyeDying(DraygonFacingPoses.Right),
                [DraygonSegment.EyeFacingRightDyingStare] = EyeDyingStare(DraygonFacingPoses.Right),
                [DraygonSegment.EyeFacingRightDead] = EyeDead(DraygonFacingPoses.Right),
                [DraygonSegment.EyeFacingRightLookingRight] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingRightOpen, 1),
                ],
                [DraygonSegment.EyeFacingRightLookingLeft] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingRightBloodshot, 1),
                ],
                [DraygonSegment.EyeFacingRightLookingUp] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingRightNarrowing, 1),
                ],
                [DraygonSegment.EyeFacingRightLookingDown] =
                [
                    Show(EnemyFrameId.DraygonEyeFacingRightClosing, 1),
                ],
                [DraygonSegment.TailFacingRightIdle] = TailIdle(DraygonTailPoses.Right),
                [DraygonSegment.TailFacingRightReleaseSamus] =
                [
                    Cue(DraygonCue.ReleaseSamus.Instance),
                ],
                [DraygonSegment.TailFacingRightWhip] =
                [
                    .. ShiftingLash(DraygonTailPoses.Right, LashTipOutUpdates),
                    Cue(DraygonCue.TailWhipHit.Instance),
                    Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Explosion)),
                    .. Recoil(DraygonTailPoses.Right, LashRecoilUpdates),
                ],
                [DraygonSegment.TailFacingRightFlail] =
                [
                    .. Lash(DraygonTailPoses.Right),
                    Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Explosion)),
                    .. Recoil(DraygonTailPoses.Right, LashRecoilUpdates),
                ],
            });

    /// <summary>
    /// Animations a part can be started with, keyed by their first segment. Holds keeps the last
    /// frame, Stops ends the animation, Looping repeats its list, and LeadingInto plays its first
    /// list once and then the second. Tail attacks lead back into their idle loop. Dying plays the
    /// limp-arm frames, the cry, eight explosion batches spaced 12 apart (96 in all) and the
    /// paralysis step, then moves on to batches spaced 16 apart. The eye's dying animation repeats
    /// its 16-long blink four times (64), then the 48-long stare, and holds on the half-open frame.
    /// </summary>
    internal static Dictionary<DraygonSegment, Animation<DraygonSegment>> StartingAt { get; } =
        new()
        {
            [DraygonSegment.Rest] = new Animation<DraygonSegment>([], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingLeftReset] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingLeftReset)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingRightReset] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingRightReset)], AnimationEnd.Holds),
            [DraygonSegment.ArmsFacingLeftIdle] =
                Animation<DraygonSegment>.Looping([Segments.Whole(DraygonSegment.ArmsFacingLeftIdle)]),
            [DraygonSegment.ArmsFacingLeftNearSwoopApex] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.ArmsFacingLeftNearSwoopApex)], AnimationEnd.Holds),
            [DraygonSegment.ArmsFacingLeftGrab] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.ArmsFacingLeftGrab)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingLeftDying] = Animation<DraygonSegment>.LeadingInto(
                [Segments.Whole(DraygonSegment.BodyFacingLeftDying), Segments.Whole(DraygonSegment.BodyDyingCry),
                    Segments.Repeated(DraygonSegment.BodyDyingExplosions, 8),
                    Segments.Whole(DraygonSegment.BodyDyingParalysis)],
                [Segments.Whole(DraygonSegment.BodyDyingExplosionLoop)]),
            [DraygonSegment.BodyFacingLeftIdle] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingLeftIdle)], AnimationEnd.Holds),
            [DraygonSegment.Delete] = new Animation<DraygonSegment>([], AnimationEnd.Stops),
            [DraygonSegment.BodyFacingLeftFireGoop] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingLeftFireGoop)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingLeftRoar] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingLeftRoar)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftIdle] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftIdle)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftDying] = new Animation<DraygonSegment>(
                [Segments.Repeated(DraygonSegment.EyeFacingLeftDying, 4),
                    Segments.Whole(DraygonSegment.EyeFacingLeftDyingStare)],
                AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftDead] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftDead)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftLookingLeft] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftLookingLeft)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftLookingRight] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftLookingRight)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftLookingUp] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftLookingUp)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingLeftLookingDown] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingLeftLookingDown)], AnimationEnd.Holds),
            [DraygonSegment.TailFacingLeftIdle] =
                Animation<DraygonSegment>.Looping([Segments.Whole(DraygonSegment.TailFacingLeftIdle)]),
            [DraygonSegment.TailFacingLeftInitialFakeWhip] =
                Animation<DraygonSegment>.LeadingInto(
                    [Segments.Whole(DraygonSegment.TailFacingLeftInitialFakeWhip)],
                    [Segments.Whole(DraygonSegment.TailFacingLeftIdle)]),
            [DraygonSegment.TailFacingLeftWhip] =
                Animation<DraygonSegment>.LeadingInto(
                    [Segments.Whole(DraygonSegment.TailFacingLeftWhip)],
                    [Segments.Whole(DraygonSegment.TailFacingLeftIdle)]),
            [DraygonSegment.TailFacingLeftFlail] =
                Animation<DraygonSegment>.LeadingInto(
                    [Segments.Whole(DraygonSegment.TailFacingLeftFlail)],
                    [Segments.Whole(DraygonSegment.TailFacingLeftIdle)]),
            [DraygonSegment.ArmsFacingRightIdle] =
                Animation<DraygonSegment>.Looping([Segments.Whole(DraygonSegment.ArmsFacingRightIdle)]),
            [DraygonSegment.ArmsFacingRightNearSwoopApex] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.ArmsFacingRightNearSwoopApex)], AnimationEnd.Holds),
            [DraygonSegment.ArmsFacingRightGrab] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.ArmsFacingRightGrab)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingRightDying] = Animation<DraygonSegment>.LeadingInto(
                [Segments.Whole(DraygonSegment.BodyFacingRightDying), Segments.Whole(DraygonSegment.BodyDyingCry),
                    Segments.Repeated(DraygonSegment.BodyDyingExplosions, 8),
                    Segments.Whole(DraygonSegment.BodyDyingParalysis)],
                [Segments.Whole(DraygonSegment.BodyDyingExplosionLoop)]),
            [DraygonSegment.BodyFacingRightIdle] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingRightIdle)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingRightFireGoop] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingRightFireGoop)], AnimationEnd.Holds),
            [DraygonSegment.BodyFacingRightRoar] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.BodyFacingRightRoar)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightIdle] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightIdle)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightDying] = new Animation<DraygonSegment>(
                [Segments.Repeated(DraygonSegment.EyeFacingRightDying, 4),
                    Segments.Whole(DraygonSegment.EyeFacingRightDyingStare)],
                AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightDead] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightDead)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightLookingRight] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightLookingRight)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightLookingLeft] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightLookingLeft)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightLookingUp] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightLookingUp)], AnimationEnd.Holds),
            [DraygonSegment.EyeFacingRightLookingDown] =
                new Animation<DraygonSegment>([Segments.Whole(DraygonSegment.EyeFacingRightLookingDown)], AnimationEnd.Holds),
            [DraygonSegment.TailFacingRightIdle] =
                Animation<DraygonSegment>.Looping([Segments.Whole(DraygonSegment.TailFacingRightIdle)]),
            [DraygonSegment.TailFacingRightWhip] =
                Animation<DraygonSegment>.LeadingInto(
                    [Segments.Whole(DraygonSegment.TailFacingRightWhip)],
                    [Segments.Whole(DraygonSegment.TailFacingRightIdle)]),
            [DraygonSegment.TailFacingRightFlail] =
                Animation<DraygonSegment>.LeadingInto(
                    [Segments.Whole(DraygonSegment.TailFacingRightFlail)],
                    [Segments.Whole(DraygonSegment.TailFacingRightIdle)]),
        };

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for segments that have no entry here.
    /// Examples are BodyDyingCry, the dying-stare and release-Samus segments, and Rest-like parts
    /// used only inside other animations; those are reachable only as pieces of the composed
    /// animations.
    /// </summary>
    internal static Animation<DraygonSegment> StartingWith(DraygonSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Four left-facing whips, then ReleaseSamus, then the idle tail. The whip frames alone take 4
    /// × 47 = 188 before the release cue fires. The cues inside each whip fire once per repeat.
    /// </summary>
    internal static Animation<DraygonSegment> TailFacingLeftFinalWhips { get; } =
        Animation<DraygonSegment>.LeadingInto(
            [Segments.Repeated(DraygonSegment.TailFacingLeftWhip, FinalWhips),
                Segments.Whole(DraygonSegment.TailFacingLeftReleaseSamus)],
            [Segments.Whole(DraygonSegment.TailFacingLeftIdle)]);

    /// <summary>
    /// Right-facing mirror of TailFacingLeftFinalWhips, built from the right whip, release and idle
    /// segments with the same repeat count.
    /// </summary>
    internal static Animation<DraygonSegment> TailFacingRightFinalWhips { get; } =
        Animation<DraygonSegment>.LeadingInto(
            [Segments.Repeated(DraygonSegment.TailFacingRightWhip, FinalWhips),
                Segments.Whole(DraygonSegment.TailFacingRightReleaseSamus)],
            [Segments.Whole(DraygonSegment.TailFacingRightIdle)]);

    /// <summary>
    /// The tail's lash poses with a body-picture shift before each frame. The shift grows 1, 2, 3,
    /// 4, 5, 6 and then 8 pixels as the swing speeds up (frame durations fall 6 to 1). After
    /// Curling it resets to (0, 0), so the following Recoil, which has no shift cues, draws the
    /// body in its normal place. Only the TipOut duration varies: 2 for a real whip, 16 for the
    /// fake one.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] ShiftingLash(
        DraygonTailPoses poses, int tipOutUpdates) =>
        [
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 1))),
            Show(poses.TipOut, tipOutUpdates),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 2))),
            Show(poses.Cocking, 6),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 3))),
            Show(poses.Raising, 5),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 4))),
            Show(poses.HangingLong, 4),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 5))),
            Show(poses.Swinging, 3),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 6))),
            Show(poses.LashedOut, 2),
            Cue(new DraygonCue.ShiftBodyPicture(BackFrom(poses.Facing, 8))),
            Show(poses.Curling, 1),
            Cue(new DraygonCue.ShiftBodyPicture(new(0, 0))),
        ];

    /// <summary>
    /// Same poses and durations as ShiftingLash with the real-whip TipOut length, but with no body
    /// shifts. Only the flail segments use it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] Lash(DraygonTailPoses poses) =>
        [
            Show(poses.TipOut, LashTipOutUpdates),
            Show(poses.Cocking, 6),
            Show(poses.Raising, 5),
            Show(poses.HangingLong, 4),
            Show(poses.Swinging, 3),
            Show(poses.LashedOut, 2),
            Show(poses.Curling, 1),
        ];

    /// <summary>
    /// Plays Recoiling for the given duration, then the lash poses in reverse from Curling back to
    /// Cocking, with durations rising 1 to 6 to mirror the lash's timing. It ends on Cocking.
    /// LeadingInto then hands over to the idle tail, which restarts at TipCurledIn.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] Recoil(
        DraygonTailPoses poses, int recoilingUpdates) =>
        [
            Show(poses.Recoiling, recoilingUpdates),
            Show(poses.Curling, 1),
            Show(poses.LashedOut, 2),
            Show(poses.Swinging, 3),
            Show(poses.HangingLong, 4),
            Show(poses.Raising, 5),
            Show(poses.Cocking, 6),
        ];

    /// <summary>
    /// Builds the offset (-pixels, pixels) and passes it with the facing through
    /// DraygonParts.TowardFacing, so one magnitude serves both directions. For example, pixels 3
    /// gives (-3, 3) before that conversion.
    /// </summary>
    private static Offset16<RoomPixels> BackFrom(HorizontalDirection facing, int pixels) =>
        DraygonParts.TowardFacing(new(-pixels, pixels), facing);

    /// <summary>
    /// Six arm poses of 5 each, 30 per pass. StartingAt loops it, and the loop wraps from
    /// ArmsReaching back to ArmsForward.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] ArmsIdle(DraygonFacingPoses poses) =>
        [
            Show(poses.ArmsForward, 5),
            Show(poses.ArmsLowering, 5),
            Show(poses.ArmsDown, 5),
            Show(poses.ArmsDownStretched, 5),
            Show(poses.ArmsRaising, 5),
            Show(poses.ArmsReaching, 5),
        ];

    /// <summary>
    /// Three one-length frames close the arms, then ArmsTucked is shown for 64. StartingAt holds
    /// this segment, so the arms stay tucked until another animation starts.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] ArmsNearSwoopApex(DraygonFacingPoses poses) =>
        [
            Show(poses.ArmsSpreadWide, 1),
            Show(poses.ArmsClosing, 1),
            Show(poses.ArmsGathering, 1),
            Show(poses.ArmsTucked, 64),
        ];

    /// <summary>
    /// Closes the arms to tucked for 8, then reopens and closes again. Frames total 1+1+1+8+1+1+1+1
    /// = 15, ending on ArmsClosing, which StartingAt holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] ArmsGrab(DraygonFacingPoses poses) =>
        [
            Show(poses.ArmsSpreadWide, 1),
            Show(poses.ArmsClosing, 1),
            Show(poses.ArmsGathering, 1),
            Show(poses.ArmsTucked, 8),
            Show(poses.ArmsGathering, 1),
            Show(poses.ArmsClosing, 1),
            Show(poses.ArmsSpreadWide, 1),
            Show(poses.ArmsClosing, 1),
        ];

    /// <summary>
    /// Four limp-arm claw frames of 5 each (20 in all). In StartingAt this is the one
    /// facing-specific part of the dying animation; the cry and explosion segments that follow it
    /// are shared by both facings.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] BodyDying(DraygonFacingPoses poses) =>
        [
            Show(poses.LimpArmClawRaised, 5),
            Show(poses.LimpArmClawDropping, 5),
            Show(poses.LimpArmClawDropped, 5),
            Show(poses.LimpArmClawCurled, 5),
        ];

    /// <summary>
    /// The jaw opens over 1 + 2 + 3 = 6 before the goop is spawned toward the facing direction, and
    /// the spit sound is queued at the same point. The jaw then closes over 3 + 2 + 2 + 1 = 8,
    /// ending on the shut jaw, which StartingAt holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] BodyFireGoop(DraygonFacingPoses poses) =>
        [
            Show(poses.BodyJawShut, 1),
            Show(poses.BodyJawParting, 2),
            Show(poses.BodyJawOpen, 3),
            Cue(new DraygonCue.SpawnGoop(poses.Facing)),
            Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.GoopSpit)),
            Show(poses.BodyJawWide, 3),
            Show(poses.BodyJawOpen, 2),
            Show(poses.BodyJawParting, 2),
            Show(poses.BodyJawShut, 1),
        ];

    /// <summary>
    /// The roar sound is queued before the first frame, so it starts with the animation. The jaw
    /// then opens and closes through seven frames of 6 each, 42 in all, ending shut.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] BodyRoar(DraygonFacingPoses poses) =>
        [
            Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Roar)),
            Show(poses.BodyJawShut, 6),
            Show(poses.BodyJawParting, 6),
            Show(poses.BodyJawOpen, 6),
            Show(poses.BodyJawWide, 6),
            Show(poses.BodyJawOpen, 6),
            Show(poses.BodyJawParting, 6),
            Show(poses.BodyJawShut, 6),
        ];

    /// <summary>
    /// One blink cycle of 106 (21+5+5+10+20+20+10+5+5+5). The TrackWithEye cue comes after the last
    /// frame, so it fires only once the cycle ends. StartingAt holds rather than loops this
    /// segment.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] EyeIdle(DraygonFacingPoses poses) =>
        [
            Show(poses.EyeShut, 21),
            Show(poses.EyeOpening, 5),
            Show(poses.EyeHalfOpen, 5),
            Show(poses.EyeOpening, 10),
            Show(poses.EyeOpen, 20),
            Show(poses.EyeNarrowing, 20),
            Show(poses.EyeClosing, 10),
            Show(poses.EyeHalfOpen, 5),
            Show(poses.EyeOpening, 5),
            Show(poses.EyeShut, 5),
            Cue(new DraygonCue.TrackWithEye(poses.Facing)),
        ];

    /// <summary>
    /// Four eye frames of 4 each, 16 per pass. StartingAt repeats it four times before the dying
    /// stare.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] EyeDying(DraygonFacingPoses poses) =>
        [
            Show(poses.EyeOpen, 4),
            Show(poses.EyeNarrowing, 4),
            Show(poses.EyeBloodshot, 4),
            Show(poses.EyeClosing, 4),
        ];

    /// <summary>
    /// Wide eye for 32, then half open for 16. It follows the repeated dying blink, and the
    /// animation holds on the half-open frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] EyeDyingStare(DraygonFacingPoses poses) =>
        [
            Show(poses.EyeWide, 32),
            Show(poses.EyeHalfOpen, 16),
        ];

    /// <summary>
    /// The eye slowly shuts over 32 + 32 + 32 and ends on a one-length shut frame, 97 in all, which
    /// StartingAt holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] EyeDead(DraygonFacingPoses poses) =>
        [
            Show(poses.EyeWide, 32),
            Show(poses.EyeHalfOpen, 32),
            Show(poses.EyeOpening, 32),
            Show(poses.EyeShut, 1),
        ];

    /// <summary>
    /// The tail tip swings out and back through twelve frames, 8 + 7 + 9 × 6 + 7 = 76 per pass. It
    /// ends on TipSwingingOut so that the loop wraps cleanly to TipCurledIn. The lash helpers also
    /// end where this loop picks up.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] TailIdle(DraygonTailPoses poses) =>
        [
            Show(poses.TipCurledIn, 8),
            Show(poses.TipSwingingOut, 7),
            Show(poses.TipOut, 6),
            Show(poses.TipFurtherOut, 6),
            Show(poses.TipFarthestOut, 6),
            Show(poses.TipReturning, 6),
            Show(poses.TipBack, 6),
            Show(poses.TipReturning, 6),
            Show(poses.TipFarthestOut, 6),
            Show(poses.TipFurtherOut, 6),
            Show(poses.TipOut, 6),
            Show(poses.TipSwingingOut, 7),
        ];

    /// <summary>
    /// The pause comes first, so each batch fires wait units after the previous beat. Each batch
    /// spawns four dying effects and queues one explosion sound. It is used with 12 for the eight
    /// counted batches and with 16 for the batches that follow.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue>[] DyingExplosions(int wait) =>
        [
            Wait(wait),
            Cue(new DraygonCue.SpawnDyingEffect(RoomEffectActorKind.BigExplosion)),
            Cue(new DraygonCue.SpawnDyingEffect(RoomEffectActorKind.SmallExplosion)),
            Cue(new DraygonCue.SpawnDyingEffect(RoomEffectActorKind.BigDustCloud)),
            Cue(new DraygonCue.SpawnDyingEffect(RoomEffectActorKind.DraygonBreathBubbles)),
            Cue(new DraygonCue.QueueSound(DraygonSoundDefinitions.Explosion)),
        ];

    /// <summary>
    /// A Frame beat: displays the given frame id for the given duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, DraygonCue>.Frame(frame, duration);

    /// <summary>
    /// An Event beat: carries a cue and no duration, so several cues in a row fire together with
    /// the beat that follows them.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue> Cue(DraygonCue cue) =>
        new AnimationBeat<EnemyFrameId, DraygonCue>.Event(cue);

    /// <summary>
    /// A Pause beat: takes time but carries no frame id. The dying segments use it to space out
    /// cues without choosing a picture.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DraygonCue> Wait(int duration) =>
        new AnimationBeat<EnemyFrameId, DraygonCue>.Pause(duration);
}
