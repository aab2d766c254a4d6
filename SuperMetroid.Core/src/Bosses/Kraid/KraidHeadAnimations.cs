/*
 * Defines Kraid's head animation as timed mouth poses and cues, groups them into three playable
 * animations, and reports where a playback stands and which mouth hitboxes it shows. An entry is
 * built by playing from a start place or a growth-resume place up to the first pose, and that
 * pose's duration becomes the opening delay. ReadsAt flattens every phase's beats into one pose
 * list and indexes it with the step PlaceOf computes. It hands that list to KraidMouthTrailsHead
 * for the outer and inner mouth shapes, and also works out the resume point for the next pose. The
 * mouth accessors turn those reads into hitboxes or exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The poses, cues, timings, and segment catalogue together with the named ways into the movement.
/// </summary>
internal static partial class KraidHeadAnimations
{
    /// <summary>
    /// Beat lengths. DeathOpenDuration reuses RoarOpenDuration, so both open-mouth holds last 64.
    /// </summary>
    private const int RoarPoseDuration = 10;
    private const int RoarOpenDuration = 64;
    private const int EyeGlowClosedDuration = 5;
    private const int EyeGlowOpeningDuration = 10;
    private const int DeathOpeningDuration = 25;
    private const int DeathOpenDuration = RoarOpenDuration;

    /// <summary>
    /// Roar's cue follows its Wider pose, while Death's DyingCry falls between Wider and the final
    /// Open hold.
    /// </summary>
    internal static AnimationSegments<KraidHeadSegment, KraidHeadFrame, KraidHeadCue> Segments { get; } = new(
        new Dictionary<KraidHeadSegment, AnimationBeat<KraidHeadFrame, KraidHeadCue>[]>
        {
            [KraidHeadSegment.Roar] = new[] { Show(KraidHeadFrame.Closed, RoarPoseDuration),
                Show(KraidHeadFrame.Opening, RoarPoseDuration),
                Show(KraidHeadFrame.Wider, RoarPoseDuration), Cue(KraidHeadCue.Roar) },
            [KraidHeadSegment.RoarOpenHold] = new[] { Show(KraidHeadFrame.Open, RoarOpenDuration) },
            [KraidHeadSegment.RoarClosing] = new[] { Show(KraidHeadFrame.Wider, RoarPoseDuration),
                Show(KraidHeadFrame.Opening, RoarPoseDuration),
                Show(KraidHeadFrame.Closed, RoarPoseDuration) },
            [KraidHeadSegment.EyeGlow] = new[] { Show(KraidHeadFrame.Closed, EyeGlowClosedDuration),
                Show(KraidHeadFrame.Opening, EyeGlowOpeningDuration),
                Show(KraidHeadFrame.Closed, EyeGlowClosedDuration) },
            [KraidHeadSegment.Death] = new[] { Show(KraidHeadFrame.Closed, DeathOpeningDuration),
                Show(KraidHeadFrame.Opening, DeathOpeningDuration),
                Show(KraidHeadFrame.Wider, DeathOpeningDuration),
                Cue(KraidHeadCue.DyingCry),
                Show(KraidHeadFrame.Open, DeathOpenDuration) }
        });

    /// <summary>
    /// Only three segments are keys here. Roar chains into RoarOpenHold and then RoarClosing, so
    /// those two can't start an animation. Asking StartingWith for them throws KeyNotFoundException
    /// from the dictionary.
    /// </summary>
    internal static Dictionary<KraidHeadSegment, Animation<KraidHeadSegment>> StartingAt { get; } = new()
    {
        [KraidHeadSegment.Roar] = new([Segments.Whole(KraidHeadSegment.Roar),
                Segments.Whole(KraidHeadSegment.RoarOpenHold), Segments.Whole(KraidHeadSegment.RoarClosing)],
            AnimationEnd.Holds),
        [KraidHeadSegment.EyeGlow] = new([Segments.Whole(KraidHeadSegment.EyeGlow)], AnimationEnd.Holds),
        [KraidHeadSegment.Death] = new([Segments.Whole(KraidHeadSegment.Death)], AnimationEnd.Holds)
    };

    internal static Animation<KraidHeadSegment> StartingWith(KraidHeadSegment segment) => StartingAt[segment];

    internal static KraidHeadEntry Starting(KraidHeadSegment animation) =>
        Entering(new AnimationPlayback<KraidHeadSegment>(StartingWith(animation),
            AnimationPlace.StartOfAnimation));

    /// <summary>
    /// The growth resume names a segment and frame; PlaceOfFrame turns them into a place inside the
    /// full Roar animation, so playback continues through the remaining phases.
    /// </summary>
    internal static KraidHeadEntry GrowthResume(KraidHeadGrowthResume resume)
    {
        Animation<KraidHeadSegment> roar = StartingWith(KraidHeadSegment.Roar);
        return Entering(new AnimationPlayback<KraidHeadSegment>(roar,
            Segments.PlaceOfFrame(roar, resume.Segment, resume.Frame)));
    }

    /// <summary>
    /// Plays forward to the next shown frame. The returned entry carries the advanced place
    /// together with the delay that frame imposes.
    /// </summary>
    private static KraidHeadEntry Entering(AnimationPlayback<KraidHeadSegment> before)
    {
        AnimationPlace current = before.Place;
        // Any cue met before the first pose throws. Entering therefore must not start at a cue
        // beat, such as the point just before Roar's cue.
        AnimationShown<KraidHeadSegment, KraidHeadFrame> shown = Segments.PlayToNextFrame(before.Animation, ref current,
            cue => throw new InvalidOperationException(
                $"Kraid's head enters a pose with no {cue} before it."));
        return new(before with { Place = current },
            shown.Match(EnteredDelays, before));
    }

    /// <summary>
    /// Only the first and third cases carry a delay, which is their Duration. Every other case
    /// enters with a delay of 0.
    /// </summary>
    private static AnimationShownCases<KraidHeadSegment, KraidHeadFrame, AnimationPlayback<KraidHeadSegment>, int>
        EnteredDelays { get; } = new(
            (pose, _) => pose.Duration,
            (_, _) => 0,
            (pause, _) => pause.Duration,
            (_, _) => 0,
            (_, _) => 0);

    /// <summary>
    /// The pose assumed to be on screen before step 0. It is passed to ShapesAt, keyed by the
    /// animation's first segment. Roar has none, while EyeGlow and Death start from Closed.
    /// </summary>
    private static readonly Dictionary<KraidHeadSegment, KraidHeadFrame?> PoseBeforeStart = new()
    {
        [KraidHeadSegment.Roar] = null,
        [KraidHeadSegment.EyeGlow] = KraidHeadFrame.Closed,
        [KraidHeadSegment.Death] = KraidHeadFrame.Closed
    };

    /// <summary>
    /// Flattens the phase and beat into one step across the whole animation. The beat is clamped to
    /// 0..BeatCount of its phase, so a step can sit at a phase's end. For example, if Roar's phase
    /// counts its four beats, then phase 1, beat 0 gives step 4.
    /// </summary>
    internal static KraidHeadPlace PlaceOf(AnimationPlayback<KraidHeadSegment> playback)
    {
        var phases = playback.Animation.Phases;
        AnimationPhase<KraidHeadSegment> current = phases[playback.Place.Phase];
        return new(phases[0].Segment,
            phases.Take(playback.Place.Phase).Sum(before => before.BeatCount)
                + Math.Clamp(playback.Place.Beat, 0, current.BeatCount));
    }

    internal static KraidHeadAnimationReads ReadsAt(AnimationPlayback<KraidHeadSegment> started)
    {
        KraidHeadPlace place = PlaceOf(started);
        // One entry per beat in the same order PlaceOf counts. Cue beats show no frame and become
        // null, then a Cry step.
        KraidHeadFrame?[] poses = started.Animation.Phases
            .SelectMany(phase => Segments.Beats(phase.Segment).Skip(phase.FirstBeat).Take(phase.BeatCount))
            .Select(beat => beat.ShownFrame).ToArray();
        KraidMouthTrailsHead.MouthShapes<KraidHeadFrame> shapes = KraidMouthTrailsHead.ShapesAt(poses.Select(frame =>
            frame is { } pose ? new KraidMouthTrailsHead.HeadStep<KraidHeadFrame>.Posed(pose)
                : KraidMouthTrailsHead.HeadStep<KraidHeadFrame>.Cry).ToArray(),
            place.Step, PoseBeforeStart[place.Animation]);
        KraidMouthShapeRead outer = Read(shapes.Outer);
        KraidMouthShapeRead inner = Read(shapes.Inner);
        // At or past the last step there is no next pose, which GrowthResumeBefore maps to the
        // open hold.
        KraidHeadFrame? next = place.Step < poses.Length ? poses[place.Step] : null;
        return new(outer, inner, GrowthResumeBefore(next));
    }

    /// <summary>
    /// The Inner pattern must come before the general OfPose arm; otherwise every pose would read
    /// as vulnerable.
    /// </summary>
    private static KraidMouthShapeRead Read(KraidMouthTrailsHead.MouthShape<KraidHeadFrame> shape) => shape switch
    {
        KraidMouthTrailsHead.MouthShape<KraidHeadFrame>.OfPose { Shape: KraidMouthTrailsHead.PoseShape.Inner } pose
            => KraidMouthShapeRead.InvulnerableOf(pose.Pose),
        KraidMouthTrailsHead.MouthShape<KraidHeadFrame>.OfPose pose
            => KraidMouthShapeRead.VulnerableOf(pose.Pose),
        _ when shape == KraidMouthTrailsHead.MouthShape<KraidHeadFrame>.NoPose => KraidMouthShapeRead.NoPose,
        _ => throw new InvalidOperationException($"Undefined mouth shape {shape}.")
    };

    /// <summary>
    /// A next pose found in RoarClosing (Wider, Opening, Closed) resumes there. For example, Wider
    /// gives (RoarClosing, Wider). Open, a cue, or no pose resumes at RoarOpenHold's Open.
    /// </summary>
    private static KraidHeadGrowthResume GrowthResumeBefore(KraidHeadFrame? next) =>
        next is not { } pose ? OpenHoldResume
        : Segments.Beats(KraidHeadSegment.RoarClosing).Any(beat => beat.ShownFrame == pose)
            ? new(KraidHeadSegment.RoarClosing, pose)
            : OpenHoldResume;

    private static KraidHeadGrowthResume OpenHoldResume { get; } =
        new(KraidHeadSegment.RoarOpenHold, KraidHeadFrame.Open);

    /// <summary>
    /// The outer mouth must always resolve to a shape. Any other read kind is treated as bad data.
    /// </summary>
    internal static KraidMouthHitbox OuterMouthAt(AnimationPlayback<KraidHeadSegment> playback)
    {
        KraidMouthShapeRead read = ReadsAt(playback).Outer;
        return read is KraidMouthShapeRead.Found found ? found.Shape
            : throw new InvalidDataException($"Kraid's outer mouth read at {PlaceOf(playback)} finds {read.Kind}, not a mouth shape.");
    }

    /// <summary>
    /// The inner mouth may be absent, which gives null. A missing head pose throws instead.
    /// </summary>
    internal static KraidMouthHitbox? InnerMouthAt(AnimationPlayback<KraidHeadSegment> playback)
    {
        KraidMouthShapeRead read = ReadsAt(playback).Inner;
        return read.Kind switch
        {
            KraidMouthShapeReadKind.Shape => ((KraidMouthShapeRead.Found)read).Shape,
            KraidMouthShapeReadKind.NoShape => null,
            KraidMouthShapeReadKind.NoPose => throw new InvalidDataException($"Kraid's inner mouth read at {PlaceOf(playback)} finds no head pose."),
            _ => throw new InvalidOperationException($"Undefined {nameof(KraidMouthShapeReadKind)} {read.Kind}.")
        };
    }

    /// <summary>
    /// Builds a pose beat shown for the given duration.
    /// </summary>
    private static AnimationBeat<KraidHeadFrame, KraidHeadCue> Show(KraidHeadFrame frame, int duration) =>
        new AnimationBeat<KraidHeadFrame, KraidHeadCue>.Frame(frame, duration);

    private static AnimationBeat<KraidHeadFrame, KraidHeadCue> Cue(KraidHeadCue cue) =>
        new AnimationBeat<KraidHeadFrame, KraidHeadCue>.Event(cue);
}
