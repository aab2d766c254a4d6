/*
 * Builds the Waver's animation tables once, when the class is first used. Segments maps each
 * segment to its beats: a single held frame for the steady segments, and four timed frames plus a
 * FinishSpin cue for the spin segments. StartingAt wraps each whole segment in an Animation that
 * holds at its end, and StartingWith looks that animation up.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Waver;

namespace SuperMetroid.Core.Enemies.Waver;

internal static partial class WaverAnimations
{
    /// <summary>
    /// It must be declared before StartingAt, because static initializers run in textual order and
    /// StartingAt calls Segments.Whole.
    /// </summary>
    internal static AnimationSegments<WaverSegment, EnemyFrameId, WaverCue> Segments { get; } = new(
        new Dictionary<WaverSegment, AnimationBeat<EnemyFrameId, WaverCue>[]>
        {
            [WaverSegment.SteadyFacingLeft] = [Hold(EnemyFrameId.WaverLevelFacingLeft)],
            [WaverSegment.SteadyFacingRight] = [Hold(EnemyFrameId.WaverLevelFacingRight)],
            [WaverSegment.SpinningFacingLeft] = Spinning(
                EnemyFrameId.WaverRollingFacingLeftEdgeOn,
                EnemyFrameId.WaverRollingFacingLeftTilted,
                EnemyFrameId.WaverRollingFacingLeftUnderside,
                EnemyFrameId.WaverRollingFacingLeftTurningBack),
            [WaverSegment.SpinningFacingRight] = Spinning(
                EnemyFrameId.WaverRollingFacingRightEdgeOn,
                EnemyFrameId.WaverRollingFacingRightTilted,
                EnemyFrameId.WaverRollingFacingRightUnderside,
                EnemyFrameId.WaverRollingFacingRightTurningBack)
        });

    /// <summary>
    /// Each entry plays one whole segment and then holds, so a spin does not loop by itself; its
    /// cue is what leads back to a steady segment.
    /// </summary>
    internal static Dictionary<WaverSegment, Animation<WaverSegment>> StartingAt { get; } = new()
    {
        [WaverSegment.SteadyFacingLeft] = new([Segments.Whole(WaverSegment.SteadyFacingLeft)], AnimationEnd.Holds),
        [WaverSegment.SteadyFacingRight] = new([Segments.Whole(WaverSegment.SteadyFacingRight)], AnimationEnd.Holds),
        [WaverSegment.SpinningFacingLeft] = new([Segments.Whole(WaverSegment.SpinningFacingLeft)], AnimationEnd.Holds),
        [WaverSegment.SpinningFacingRight] = new([Segments.Whole(WaverSegment.SpinningFacingRight)], AnimationEnd.Holds)
    };

    /// <summary>
    /// A segment with no entry in StartingAt throws KeyNotFoundException.
    /// </summary>
    internal static Animation<WaverSegment> StartingWith(WaverSegment segment) => StartingAt[segment];
}
