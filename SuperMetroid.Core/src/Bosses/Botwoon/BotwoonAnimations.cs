/*
 * Builds the static animation tables for Botwoon's head, body segments and spit projectile, each
 * keyed by facing or segment kind. Per-facing keys come from FacingOrder, and each set of beats is
 * wrapped in a segments table; the StartingAt dictionaries turn every key into a ready animation.
 * C# runs these static initializers in textual order, and later tables read earlier ones. Moving
 * HeadSegments below HeadStartingAt, or BodySegments below BodyStartingAt, would make the later
 * one read null. The head uses cue events to apply the facing radius and signal the spit, while
 * body and spit beats carry NoAnimationCue.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonAnimations
{
    /// <summary>
    /// Sets the order in which facings are expanded into the head and body key arrays, so those
    /// arrays list a facing's two segments together in this compass order. A facing listed twice
    /// would make the ToDictionary calls below throw ArgumentException during type initialization.
    /// </summary>
    private static readonly IReadOnlyList<CompassDirection> FacingOrder = Ensure.EveryMemberOnce(
        [
            CompassDirection.Up,
            CompassDirection.UpRight,
            CompassDirection.Right,
            CompassDirection.DownRight,
            CompassDirection.Down,
            CompassDirection.DownLeft,
            CompassDirection.Left,
            CompassDirection.UpLeft,
        ]);

    /// <summary>
    /// Ticks the closed-mouth frame is held at the start of a spit, before any spit cue fires.
    /// </summary>
    private const int MouthClosedBeforeSpit = 32;
    private const int MouthOpenAfterSpit = 16;
    /// <summary>
    /// Used in place of MouthOpenAfterSpit only when the facing is exactly CompassDirection.Left. A
    /// Left spit therefore lasts 32 + 25 = 57 frame ticks instead of 32 + 16 = 48.
    /// </summary>
    private const int MouthOpenAfterSpitLeft = 25;
    /// <summary>
    /// Each of the four ripple frames of a body link shows for this long, so one ripple loop takes
    /// 4 × 8 = 32 ticks.
    /// </summary>
    private const int BodyFrameDuration = 8;
    /// <summary>
    /// Five spit frames at this length give a 15-tick flight loop.
    /// </summary>
    private const int SpitFrameDuration = 3;

    /// <summary>
    /// Two keys per facing, Moving then Spitting, with Hidden appended last. These keys decide
    /// which segments HeadSegments and HeadStartingAt expose.
    /// </summary>
    private static readonly BotwoonHeadAnimationSegment[] HeadAnimationKeys = [
        .. FacingOrder.SelectMany(facing => new[]
        {
            BotwoonHeadAnimationSegment.Moving(facing),
            BotwoonHeadAnimationSegment.Spitting(facing),
        }),
        BotwoonHeadAnimationSegment.Hidden,
    ];

    internal static AnimationSegments<
            BotwoonHeadAnimationSegment,
            BotwoonHeadFrame,
            BotwoonHeadCue> HeadSegments { get; } =
        new AnimationSegments<
            BotwoonHeadAnimationSegment,
            BotwoonHeadFrame,
            BotwoonHeadCue>(
            HeadBeatsBySegment(),
            HeadAnimationKeys);

    /// <summary>
    /// Every head key maps to an animation that plays that one segment whole and then ends with
    /// AnimationEnd.Holds. Nothing here chains to another segment, so the caller must start a new
    /// animation to change facing or state.
    /// </summary>
    internal static IReadOnlyDictionary<
            BotwoonHeadAnimationSegment,
            Animation<BotwoonHeadAnimationSegment>> HeadStartingAt { get; } =
        HeadAnimationKeys.ToDictionary(
            segment => segment,
            segment => new Animation<BotwoonHeadAnimationSegment>(
                [HeadSegments.Whole(segment)],
                AnimationEnd.Holds));

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for a segment that is not in
    /// HeadAnimationKeys.
    /// </summary>
    internal static Animation<BotwoonHeadAnimationSegment> HeadStartingWith(
        BotwoonHeadAnimationSegment segment) =>
        HeadStartingAt[segment];

    /// <summary>
    /// For each facing, four ripple frames that the body links cycle through, plus the tail frame
    /// used for the tail cap. BodySegments indexes this table by every facing in FacingOrder, so
    /// each facing there needs an entry.
    /// </summary>
    private static readonly Dictionary<CompassDirection, BotwoonBodyLook> BodyLooks = new()
    {
        [CompassDirection.Up] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyUpRipple0,
                EnemyProjectileFrameId.BotwoonBodyUpRipple90,
                EnemyProjectileFrameId.BotwoonBodyUpRipple180,
                EnemyProjectileFrameId.BotwoonBodyUpRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailUp),
        [CompassDirection.UpRight] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyUpRightRipple0,
                EnemyProjectileFrameId.BotwoonBodyUpRightRipple90,
                EnemyProjectileFrameId.BotwoonBodyUpRightRipple180,
                EnemyProjectileFrameId.BotwoonBodyUpRightRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailUpRight),
        [CompassDirection.Right] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyRightRipple0,
                EnemyProjectileFrameId.BotwoonBodyRightRipple90,
                EnemyProjectileFrameId.BotwoonBodyRightRipple180,
                EnemyProjectileFrameId.BotwoonBodyRightRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailRight),
        [CompassDirection.DownRight] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyDownRightRipple0,
                EnemyProjectileFrameId.BotwoonBodyDownRightRipple90,
                EnemyProjectileFrameId.BotwoonBodyDownRightRipple180,
                EnemyProjectileFrameId.BotwoonBodyDownRightRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailDownRight),
        [CompassDirection.Down] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyDownRipple0,
                EnemyProjectileFrameId.BotwoonBodyDownRipple90,
                EnemyProjectileFrameId.BotwoonBodyDownRipple180,
                EnemyProjectileFrameId.BotwoonBodyDownRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailDown),
        [CompassDirection.DownLeft] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyDownLeftRipple0,
                EnemyProjectileFrameId.BotwoonBodyDownLeftRipple90,
                EnemyProjectileFrameId.BotwoonBodyDownLeftRipple180,
                EnemyProjectileFrameId.BotwoonBodyDownLeftRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailDownLeft),
        [CompassDirection.Left] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyLeftRipple0,
                EnemyProjectileFrameId.BotwoonBodyLeftRipple90,
                EnemyProjectileFrameId.BotwoonBodyLeftRipple180,
                EnemyProjectileFrameId.BotwoonBodyLeftRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailLeft),
        [CompassDirection.UpLeft] = new BotwoonBodyLook(
            [
                EnemyProjectileFrameId.BotwoonBodyUpLeftRipple0,
                EnemyProjectileFrameId.BotwoonBodyUpLeftRipple90,
                EnemyProjectileFrameId.BotwoonBodyUpLeftRipple180,
                EnemyProjectileFrameId.BotwoonBodyUpLeftRipple270,
            ],
            EnemyProjectileFrameId.BotwoonTailUpLeft),
    };

    /// <summary>
    /// Mirrors HeadAnimationKeys, with Link then TailCap per facing and Hidden last.
    /// </summary>
    private static readonly BotwoonBodyAnimationSegment[] BodyAnimationKeys = [
        .. FacingOrder.SelectMany(facing => new[]
        {
            BotwoonBodyAnimationSegment.Link(facing),
            BotwoonBodyAnimationSegment.TailCap(facing),
        }),
        BotwoonBodyAnimationSegment.Hidden,
    ];

    /// <summary>
    /// Link segments cycle the facing's four ripples at BodyFrameDuration each. A TailCap is the
    /// tail frame for one tick, and Hidden is a single one-tick hidden beat. The pairs are
    /// collected into a dictionary, so a repeated key throws.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<
            BotwoonBodyAnimationSegment,
            EnemyProjectileFrameId,
            NoAnimationCue>
        BodySegments { get; } =
        new HidingUnpausedAnimationSegments<
            BotwoonBodyAnimationSegment,
            EnemyProjectileFrameId,
            NoAnimationCue>(
            FacingOrder.SelectMany(facing => new[]
            {
                new KeyValuePair<
                    BotwoonBodyAnimationSegment,
                    IUnpausedHidingAnimationBeat<
                        EnemyProjectileFrameId,
                        NoAnimationCue>[]>(
                    BotwoonBodyAnimationSegment.Link(facing),
                    BodyLooks[facing].Ripples
                        .Select(frame => Show(frame, BodyFrameDuration))
                        .ToArray()),
                new KeyValuePair<
                    BotwoonBodyAnimationSegment,
                    IUnpausedHidingAnimationBeat<
                        EnemyProjectileFrameId,
                        NoAnimationCue>[]>(
                    BotwoonBodyAnimationSegment.TailCap(facing),
                    [Show(BodyLooks[facing].Tail, duration: 1)]),
            }).Append(
                new KeyValuePair<
                    BotwoonBodyAnimationSegment,
                    IUnpausedHidingAnimationBeat<
                        EnemyProjectileFrameId,
                        NoAnimationCue>[]>(
                    BotwoonBodyAnimationSegment.Hidden,
                    [new AnimationHiddenBeat<EnemyProjectileFrameId, NoAnimationCue>(
                        Duration: 1)])).ToDictionary(pair => pair.Key, pair => pair.Value),
            BodyAnimationKeys);

    /// <summary>
    /// BodyAnimation decides per key whether the segment loops or holds.
    /// </summary>
    internal static IReadOnlyDictionary<
            BotwoonBodyAnimationSegment,
            Animation<BotwoonBodyAnimationSegment>> BodyStartingAt { get; } =
        BodyAnimationKeys.ToDictionary(
            segment => segment,
            BodyAnimation);

    /// <summary>
    /// Throws KeyNotFoundException for a segment missing from BodyAnimationKeys.
    /// </summary>
    internal static Animation<BotwoonBodyAnimationSegment> BodyStartingWith(
        BotwoonBodyAnimationSegment segment) =>
        BodyStartingAt[segment];

    /// <summary>
    /// Built on first access through the field-backed null-coalescing assignment and reused
    /// afterwards. Up and Down share the vertical radius, Left and Right share the horizontal
    /// radius, and all four diagonals share the diagonal radius.
    /// </summary>
    private static IdentityTable<CompassDirection, Extent16<RoomPixels>> HeadRadiusByFacing =>
        field ??= new(new Dictionary<CompassDirection, Extent16<RoomPixels>>
        {
            [CompassDirection.Up] = BotwoonFightDefinitions.VerticalHeadRadius,
            [CompassDirection.Down] = BotwoonFightDefinitions.VerticalHeadRadius,
            [CompassDirection.Left] = BotwoonFightDefinitions.HorizontalHeadRadius,
            [CompassDirection.Right] = BotwoonFightDefinitions.HorizontalHeadRadius,
            [CompassDirection.UpRight] = BotwoonFightDefinitions.DiagonalHeadRadius,
            [CompassDirection.DownRight] = BotwoonFightDefinitions.DiagonalHeadRadius,
            [CompassDirection.DownLeft] = BotwoonFightDefinitions.DiagonalHeadRadius,
            [CompassDirection.UpLeft] = BotwoonFightDefinitions.DiagonalHeadRadius,
        });

    /// <summary>
    /// Read through the ApplyFacingRadius cue that the moving and spitting head beats emit.
    /// </summary>
    internal static Extent16<RoomPixels> HeadRadius(CompassDirection facing) =>
        HeadRadiusByFacing[facing];

    /// <summary>
    /// Segments whose Kind is Body loop their whole segment, for example the 32-tick ripple cycle
    /// repeating indefinitely. Every other kind plays once and holds its last state.
    /// </summary>
    private static Animation<BotwoonBodyAnimationSegment> BodyAnimation(
        BotwoonBodyAnimationSegment segment) =>
        segment.Kind != BotwoonBodyAnimationSegmentKind.Body
            ? new Animation<BotwoonBodyAnimationSegment>(
                [BodySegments.Whole(segment)],
                AnimationEnd.Holds)
            : Animation<BotwoonBodyAnimationSegment>.Looping(
                [BodySegments.Whole(segment)]);

    private static Dictionary<
            BotwoonHeadAnimationSegment,
            AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>[]>
        HeadBeatsBySegment()
    {
        // Hidden is added first, then each facing's pair is added by indexer assignment. A
        // repeated facing here would overwrite its entry instead of throwing.
        var beats = new Dictionary<
            BotwoonHeadAnimationSegment,
            AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>[]>
        {
            [BotwoonHeadAnimationSegment.Hidden] = HiddenHead(),
        };

        foreach (var facing in FacingOrder)
        {
            beats[BotwoonHeadAnimationSegment.Moving(facing)] =
                MovingHead(facing);
            beats[BotwoonHeadAnimationSegment.Spitting(facing)] =
                SpittingHead(facing);
        }

        return beats;
    }

    /// <summary>
    /// A single one-tick hidden frame.
    /// </summary>
    private static AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>[] HiddenHead() =>
        [HeadFrame(BotwoonHeadFrame.Hidden, duration: 1)];

    /// <summary>
    /// The radius cue comes before the one-tick closed frame, so the hitbox size matches the new
    /// facing as soon as that frame starts.
    /// </summary>
    private static AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>[] MovingHead(
        CompassDirection facing) =>
        [
            HeadEvent(new BotwoonHeadCue.ApplyFacingRadius(facing)),
            HeadFrame(BotwoonHeadFrame.Closed(facing), duration: 1),
        ];

    /// <summary>
    /// The mouth stays closed for 32 ticks, and then the cues fire in order: apply radius, queue
    /// the spit sound, mark the spit frame. The open frame follows for 16 ticks, or 25 when facing
    /// Left. Because the cues sit between the two frames, the spit signal coincides with the mouth
    /// opening rather than with the segment start.
    /// </summary>
    private static AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>[] SpittingHead(
        CompassDirection facing) =>
        [
            HeadFrame(
                BotwoonHeadFrame.Closed(facing),
                duration: MouthClosedBeforeSpit),
            HeadEvent(new BotwoonHeadCue.ApplyFacingRadius(facing)),
            HeadEvent(new BotwoonHeadCue.Signal(BotwoonHeadCueKind.QueueSpitSound)),
            HeadEvent(new BotwoonHeadCue.Signal(BotwoonHeadCueKind.ReachSpitFrame)),
            HeadFrame(
                BotwoonHeadFrame.Open(facing),
                duration: facing == CompassDirection.Left
                    ? MouthOpenAfterSpitLeft
                    : MouthOpenAfterSpit),
        ];

    private static AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue> HeadFrame(
        BotwoonHeadFrame frame,
        int duration) =>
        new AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>.Frame(frame, duration);

    private static AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue> HeadEvent(
        BotwoonHeadCue cue) =>
        new AnimationBeat<BotwoonHeadFrame, BotwoonHeadCue>.Event(cue);

    /// <summary>
    /// Builds a Frame beat and returns it as the Unpaused beat type that body and spit segment
    /// tables require.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.Frame(
            frame,
            duration);

    /// <summary>
    /// Evaluated anew on each access, listing body frames before spit frames. Because it is a
    /// computed property, it can read SpitSegments even though SpitSegments is declared after it.
    /// </summary>
    internal static IEnumerable<EnemyProjectileFrameId> ProjectileFrames =>
        BodySegments.Frames.Concat(SpitSegments.Frames);

    /// <summary>
    /// A single Flight segment that steps through five spit frames at SpitFrameDuration each.
    /// </summary>
    internal static UnpausedAnimationSegments<
            BotwoonSpitSegment,
            EnemyProjectileFrameId,
            NoAnimationCue>
        SpitSegments { get; } =
        new UnpausedAnimationSegments<
            BotwoonSpitSegment,
            EnemyProjectileFrameId,
            NoAnimationCue>(
            new Dictionary<
                BotwoonSpitSegment,
                AnimationBeat<EnemyProjectileFrameId, NoAnimationCue>.Unpaused[]>
            {
                [BotwoonSpitSegment.Flight] =
                [
                    Show(EnemyProjectileFrameId.BotwoonSpitDim, SpitFrameDuration),
                    Show(EnemyProjectileFrameId.BotwoonSpitBright, SpitFrameDuration),
                    Show(EnemyProjectileFrameId.BotwoonSpitRinged, SpitFrameDuration),
                    Show(EnemyProjectileFrameId.BotwoonSpitRingedBright,
                        SpitFrameDuration),
                    Show(EnemyProjectileFrameId.BotwoonSpitDissolving,
                        SpitFrameDuration),
                ],
            });

    /// <summary>
    /// Loops the Flight segment, repeating the five-frame, 15-tick cycle for as long as the spit
    /// exists.
    /// </summary>
    internal static Animation<BotwoonSpitSegment> SpitFlight { get; } =
        Animation<BotwoonSpitSegment>.Looping(
            [SpitSegments.Whole(BotwoonSpitSegment.Flight)]);
}
