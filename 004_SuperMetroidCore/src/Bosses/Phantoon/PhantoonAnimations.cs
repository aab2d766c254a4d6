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
    /// Durations apply per shown frame. The eyelid reaches EyelidOpened after 3 × 10 = 30, the
    /// mouth reaches MouthOpened after 3 × 5 = 15, and a full Tentacle cycle spans 5 × 8 = 40, with
    /// TentacleOpened after the first 24.
    /// </summary>
    private const int EyelidFrameDuration = 10;
    private const int TentacleFrameDuration = 8;
    private const int MouthFrameDuration = 5;

    /// <summary>
    /// Must stay declared above StartingAt. Static initializers run in textual order, and
    /// StartingAt's initializer reads Segments through HeldAfter, so swapping the two would leave
    /// Segments null at that point. The flame segments use frames 1 long, so FlameWithOpenEye and
    /// FlameWithClosedEye show the flame and then the eye for 1 each.
    /// </summary>
    internal static AnimationSegments<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue> Segments { get; } =
        new(
            new[]
            {
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.Body,
                    Still(EnemyFrameId.PhantoonBody)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.OpenEye,
                    Still(EnemyFrameId.PhantoonEyeOpen)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.ClosedEye,
                    Still(EnemyFrameId.PhantoonEyeClosed)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.Eyelid,
                    Show(EnemyFrameId.PhantoonEyelidClosed, EyelidFrameDuration),
                    Show(EnemyFrameId.PhantoonEyelidTransition, EyelidFrameDuration),
                    Show(EnemyFrameId.PhantoonEyelidOpen, EyelidFrameDuration),
                    Cue(PhantoonPartCue.EyelidOpened)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.Flame,
                    Show(EnemyFrameId.PhantoonFlame, duration: 1)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.FlameWithOpenEye,
                    Show(EnemyFrameId.PhantoonFlame, duration: 1),
                    Show(EnemyFrameId.PhantoonEyeOpen, duration: 1)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.FlameWithClosedEye,
                    Show(EnemyFrameId.PhantoonFlame, duration: 1),
                    Show(EnemyFrameId.PhantoonEyeClosed, duration: 1)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.ClosedMouth,
                    Still(EnemyFrameId.PhantoonMouthClosed)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.Tentacle,
                    Show(EnemyFrameId.PhantoonTentacleClosed, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleOpen, TentacleFrameDuration),
                    Cue(PhantoonPartCue.TentacleOpened),
                    Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleClosed, TentacleFrameDuration),
                    Cue(PhantoonPartCue.TentacleClosed)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.TentacleOpening,
                    Show(EnemyFrameId.PhantoonTentacleClosed, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleOpen, TentacleFrameDuration),
                    Cue(PhantoonPartCue.TentacleOpened)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.TentacleClosing,
                    Show(EnemyFrameId.PhantoonTentacleTransition, TentacleFrameDuration),
                    Show(EnemyFrameId.PhantoonTentacleClosed, TentacleFrameDuration),
                    Cue(PhantoonPartCue.TentacleClosed)),
                new AnimationSegmentData<PhantoonPartSegment, EnemyFrameId, PhantoonPartCue>(
                    PhantoonPartSegment.MouthOpening,
                    Show(EnemyFrameId.PhantoonMouthClosed, MouthFrameDuration),
                    Show(EnemyFrameId.PhantoonMouthTransition, MouthFrameDuration),
                    Show(EnemyFrameId.PhantoonMouthOpen, MouthFrameDuration),
                    Cue(PhantoonPartCue.MouthOpened)),
            });

    /// <summary>
    /// Plays all of first, then all of then, and ends with AnimationEnd.Holds.
    /// </summary>
    private static Animation<PhantoonPartSegment> HeldAfter(
        PhantoonPartSegment first,
        PhantoonPartSegment then)
    {
        return new(
            new[]
            {
                Segments.Whole(first),
                Segments.Whole(then),
            },
            AnimationEnd.Holds);
    }

    /// <summary>
    /// Throws KeyNotFoundException for any segment without an entry in StartingAt.
    /// </summary>
    internal static Animation<PhantoonPartSegment> StartingWith(PhantoonPartSegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>
    /// The key only selects an entry, and the segments played can differ from it. ClosedEye starts
    /// with Eyelid. ClosedMouth and MouthOpening play Body then ClosedEye. All three tentacle keys
    /// play Flame and then the full Tentacle cycle.
    /// </summary>
    internal static Dictionary<PhantoonPartSegment, Animation<PhantoonPartSegment>> StartingAt { get; } =
        new()
        {
            [PhantoonPartSegment.Body] = HeldAfter(
                PhantoonPartSegment.Body,
                PhantoonPartSegment.ClosedEye),
            [PhantoonPartSegment.OpenEye] = HeldAfter(
                PhantoonPartSegment.OpenEye,
                PhantoonPartSegment.ClosedEye),
            [PhantoonPartSegment.ClosedEye] = HeldAfter(
                PhantoonPartSegment.Eyelid,
                PhantoonPartSegment.OpenEye),
            [PhantoonPartSegment.Eyelid] = HeldAfter(
                PhantoonPartSegment.Eyelid,
                PhantoonPartSegment.OpenEye),
            [PhantoonPartSegment.Flame] = HeldAfter(
                PhantoonPartSegment.Flame,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.FlameWithOpenEye] = HeldAfter(
                PhantoonPartSegment.FlameWithOpenEye,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.FlameWithClosedEye] = HeldAfter(
                PhantoonPartSegment.FlameWithClosedEye,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.ClosedMouth] = HeldAfter(
                PhantoonPartSegment.Body,
                PhantoonPartSegment.ClosedEye),
            [PhantoonPartSegment.Tentacle] = HeldAfter(
                PhantoonPartSegment.Flame,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.TentacleOpening] = HeldAfter(
                PhantoonPartSegment.Flame,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.TentacleClosing] = HeldAfter(
                PhantoonPartSegment.Flame,
                PhantoonPartSegment.Tentacle),
            [PhantoonPartSegment.MouthOpening] = HeldAfter(
                PhantoonPartSegment.Body,
                PhantoonPartSegment.ClosedEye),
        };

    /// <summary>
    /// A single held frame with no duration, for parts that show one unchanging image.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue>[] Still(EnemyFrameId frame)
    {
        return new[] { AnimationBeat<EnemyFrameId, PhantoonPartCue>.HeldFrame(frame) };
    }

    /// <summary>
    /// One timed frame; duration sets how long it lasts before the next beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue> Show(
        EnemyFrameId frame,
        int duration)
    {
        return AnimationBeat<EnemyFrameId, PhantoonPartCue>.Frame(frame, duration);
    }

    /// <summary>
    /// A beat that carries a cue instead of a frame. Its place in the list sets which frames come
    /// before the cue is reached.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, PhantoonPartCue> Cue(PhantoonPartCue cue)
    {
        return AnimationBeat<EnemyFrameId, PhantoonPartCue>.Event(cue);
    }
}
