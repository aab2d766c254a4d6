/*
 * Builds Phantoon's per-part animation catalogue. Segments maps each part segment to an ordered
 * list of beats made by Show, Cue and Still: timed frames play in order, cues mark where a part
 * event is raised, and a final held frame is kept. StartingAt turns that catalogue into ready
 * animations once, during type initialization, and StartingWith is the lookup callers use.
 * EyelidClosing reuses the opening frames in reverse order. It is an expression-bodied property,
 * so it builds a fresh array on each read and can be spread into Segments even though it is
 * declared below it.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The artwork timing catalogue for Phantoon's parts.
/// </summary>
internal static partial class PhantoonAnimations
{
    /// <summary>
    /// Durations apply per shown frame.
    /// </summary>
    private const int EyelidFrameDuration = 10;
    /// <summary>
    /// Tentacles shows the transition frame twice per cycle, once on the way open and once on the
    /// way back, so that frame is on screen for 16 of each 32-long loop.
    /// </summary>
    private const int TentacleFrameDuration = 8;
    /// <summary>
    /// In MouthSpawnFlame one more transition frame follows the flame cue, so the mouth reaches its
    /// closed hold 15 + 5 = 20 after the segment starts.
    /// </summary>
    private const int MouthFrameDuration = 5;

    /// <summary>
    /// Must stay declared above StartingAt, whose initializer reads it. The eyelid opens over
    /// 3 × 10 = 30 before the eye starts tracking, and closes over the same 30; the mouth opens over
    /// 3 × 5 = 15 before its flame; a Tentacles cycle spans 4 × 8 = 32.
    /// </summary>
    internal static AnimationSegments<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue> Segments { get; } =
        new(new Dictionary<PhantoonPartSegment, AnimationBeat<EnemyFrameId, PhantoonPartCue>[]>
        {
            [PhantoonPartSegment.Body] = [Cue(PhantoonPartCue.PlayMaterializationSound), .. Still(EnemyFrameId.PhantoonBody)],
            [PhantoonPartSegment.EyeOpen] =
            [
                Show(EnemyFrameId.PhantoonEyelidClosed, EyelidFrameDuration),
                Show(EnemyFrameId.PhantoonEyelidTransition, EyelidFrameDuration),
                Show(EnemyFrameId.PhantoonEyelidOpen, EyelidFrameDuration),
                Cue(PhantoonPartCue.BeginEyeTracking),
                .. Still(EnemyFrameId.PhantoonEyeOpen),
            ],
            [PhantoonPartSegment.EyeClosed] = Still(EnemyFrameId.PhantoonEyeClosed),
            [PhantoonPartSegment.EyeCloseAndPickNewPattern] =
            [
                .. EyelidClosing,
                Cue(PhantoonPartCue.PickNewPattern),
                .. Still(EnemyFrameId.PhantoonEyeClosed),
            ],
            [PhantoonPartSegment.EyeClose] = [.. EyelidClosing, .. Still(EnemyFrameId.PhantoonEyeClosed)],
            [PhantoonPartSegment.EyeballCentered] = Still(EnemyFrameId.PhantoonEyeballCentered),
            [PhantoonPartSegment.EyeLookingUp] = Still(EnemyFrameId.PhantoonEyeLookingUp),
            [PhantoonPartSegment.EyeLookingUpRight] = Still(EnemyFrameId.PhantoonEyeLookingUpRight),
            [PhantoonPartSegment.EyeLookingRight] = Still(EnemyFrameId.PhantoonEyeLookingRight),
            [PhantoonPartSegment.EyeLookingDownRight] = Still(EnemyFrameId.PhantoonEyeLookingDownRight),
            [PhantoonPartSegment.EyeLookingDown] = Still(EnemyFrameId.PhantoonEyeLookingDown),
            [PhantoonPartSegment.EyeLookingDownLeft] = Still(EnemyFrameId.PhantoonEyeLookingDownLeft),
            [PhantoonPartSegment.EyeLookingLeft] = Still(EnemyFrameId.PhantoonEyeLookingLeft),
            [PhantoonPartSegment.EyeLookingUpLeft] = Still(EnemyFrameId.PhantoonEyeLookingUpLeft),
            [PhantoonPartSegment.Tentacles] =
            [
                Show(EnemyFrameId.PhantoonTentacleClosed, TentacleFrameDuration),
                Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
                Show(EnemyFrameId.PhantoonTentacleOpen, TentacleFrameDuration),
                Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
            ],
            [PhantoonPartSegment.MouthSpawnFlame] =
            [
                Show(EnemyFrameId.PhantoonMouthClosed, MouthFrameDuration),
                Show(EnemyFrameId.PhantoonMouthTransition, MouthFrameDuration),
                Show(EnemyFrameId.PhantoonMouthOpen, MouthFrameDuration),
                Cue(PhantoonPartCue.SpawnCasualFlame),
                Show(EnemyFrameId.PhantoonMouthTransition, MouthFrameDuration),
                .. Still(EnemyFrameId.PhantoonMouthClosed),
            ],
            [PhantoonPartSegment.MouthInitial] = Still(EnemyFrameId.PhantoonMouthClosed),
        });

    /// <summary>The eyelid closing over the open eye, the opening in reverse.</summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue>[] EyelidClosing =>
    [
        Show(EnemyFrameId.PhantoonEyelidOpen, EyelidFrameDuration),
        Show(EnemyFrameId.PhantoonEyelidTransition, EyelidFrameDuration),
        Show(EnemyFrameId.PhantoonEyelidClosed, EyelidFrameDuration),
    ];

    /// <summary>
    /// Returns the animation that StartingAt built during type initialization, so nothing is
    /// rebuilt per call; a segment missing from that dictionary makes the Dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<PhantoonPartSegment> StartingWith(PhantoonPartSegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>
    /// Every segment plays whole and holds on its last frame, but for Tentacles, which loops.
    /// </summary>
    internal static Dictionary<PhantoonPartSegment, Animation<PhantoonPartSegment>> StartingAt { get; } =
        Segments.Starts(
            Segments.EachEnding(AnimationEnd.Holds,
                [.. Enum.GetValues<PhantoonPartSegment>().Where(segment => segment != PhantoonPartSegment.Tentacles)]),
            PhantoonPartSegment.Tentacles);

    /// <summary>
    /// Wraps one held frame in an array so it can end a beat list through the spread operator or
    /// stand alone as a whole segment, as EyeClosed and the eye direction segments do.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue>[] Still(EnemyFrameId frame)
    {
        // The cast makes new[] infer the base beat type rather than HeldFrame, so the array has
        // the element type the segment lists and the dictionary use.
        return new[] { (AnimationBeat<EnemyFrameId, PhantoonPartCue>)new AnimationBeat<EnemyFrameId, PhantoonPartCue>.HeldFrame(frame) };
    }

    /// <summary>
    /// A frame beat shown for duration; every call here passes one of the three frame-duration
    /// constants above.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue> Show(
        EnemyFrameId frame,
        int duration)
    {
        return new AnimationBeat<EnemyFrameId, PhantoonPartCue>.Frame(frame, duration);
    }

    /// <summary>
    /// An event beat whose place among the frames decides when its cue is raised, so
    /// BeginEyeTracking comes only after all three eyelid frames and PickNewPattern only after the
    /// eyelid has fully closed.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue> Cue(PhantoonPartCue cue)
    {
        return new AnimationBeat<EnemyFrameId, PhantoonPartCue>.Event(cue);
    }
}
