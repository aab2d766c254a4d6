/*
 * Defines the Choot animation segments as beat lists and wraps each one as a standalone animation.
 * Each segment opens with a cue that turns off-screen processing off (idle) or on (jumping,
 * falling). Idle then holds the lying-flat frame. Jumping and falling show the springing frame for
 * duration 8 before holding the folded or spread-out frame. StartingAt packs each segment, whole,
 * into an animation that holds at its end. StartingWith looks one up.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Choot;

/// <summary>Lifted-floor Choot animation catalog.</summary>
internal static partial class ChootAnimations
{
    /// <summary>Beats for lifted-floor Choot segments.</summary>
    internal static AnimationSegments<ChootSegment, EnemyFrameId, ChootCue> Segments { get; } =
        new(new Dictionary<ChootSegment, AnimationBeat<EnemyFrameId, ChootCue>[]>
        {
            [ChootSegment.Idle] =
            [
                Cue(new ChootCue(ChootCueKind.StopProcessingOffScreen)),
                Hold(EnemyFrameId.ChootLyingFlat)
            ],
            [ChootSegment.Jumping] =
            [
                Cue(new ChootCue(ChootCueKind.ProcessOffScreen)),
                Show(EnemyFrameId.ChootSpringing, 8),
                Hold(EnemyFrameId.ChootFolded)
            ],
            [ChootSegment.Falling] =
            [
                Cue(new ChootCue(ChootCueKind.ProcessOffScreen)),
                Show(EnemyFrameId.ChootSpringing, 8),
                Hold(EnemyFrameId.ChootSpreadOut)
            ]
        });

    /// <summary>
    /// One single-segment animation per segment; StartingWith throws KeyNotFoundException for a
    /// segment with no entry here.
    /// </summary>
    internal static Dictionary<ChootSegment, Animation<ChootSegment>> StartingAt { get; } =
        new()
        {
            [ChootSegment.Idle] = new Animation<ChootSegment>([Segments.Whole(ChootSegment.Idle)], AnimationEnd.Holds),
            [ChootSegment.Jumping] = new Animation<ChootSegment>([Segments.Whole(ChootSegment.Jumping)], AnimationEnd.Holds),
            [ChootSegment.Falling] = new Animation<ChootSegment>([Segments.Whole(ChootSegment.Falling)], AnimationEnd.Holds)
        };

    internal static Animation<ChootSegment> StartingWith(ChootSegment segment) => StartingAt[segment];

    /// <summary>
    /// A held frame takes no duration and closes each segment, so playback rests on it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChootCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, ChootCue>.HeldFrame(frame);

    /// <summary>
    /// Timed frame; the duration is passed through unchanged to the Frame beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChootCue> Show(
        EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, ChootCue>.Frame(frame, duration);

    /// <summary>
    /// Event beat carrying the cue; each segment lists it before any frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChootCue> Cue(ChootCue cue) =>
        new AnimationBeat<EnemyFrameId, ChootCue>.Event(cue);
}
