/*
 * Builds Dachora's animation tables once, as static data: Segments turns each segment into timed
 * beats through the Stride, Idle, Peck and Blink helpers, and StartingAt chains segments into
 * whole animations that either loop or stop on a held frame. Callers reach an animation through
 * StartingWith, keyed by its first segment. The running, idle and blink animations loop, while
 * echo, falling and charge show one held frame and stay on it.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using static SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>Dachora's body animations.</summary>
internal static partial class DachoraAnimations
{
    /// <summary>
    /// Durations count updates. Static initializers run in declaration order, so this property has
    /// to stay above StartingAt, whose entries call Segments.Whole and Segments.Repeated. The Peck
    /// and RisingFromPecks segments are only chained into the idle loops.
    /// </summary>
    internal static AnimationSegments<DachoraSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(new Dictionary<DachoraSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
    {
        [DachoraSegment.RunningLeft] = Stride(DachoraStride.Left, 5), [DachoraSegment.RunningLeftFast] = Stride(DachoraStride.Left, 3), [DachoraSegment.RunningLeftVeryFast] = Stride(DachoraStride.Left, 1),
        [DachoraSegment.IdleLeft] = Idle(DachoraStance.Left), [DachoraSegment.PeckLeft] = Peck(DachoraStance.Left), [DachoraSegment.RisingFromPecksLeft] = [Show(DachoraStance.Left.NeckStretched, 10)],
        [DachoraSegment.BlinkLeft] = Blink(DachoraStance.Left), [DachoraSegment.EchoLeft] = [Hold(DachoraStretchedUpFacingLeft)], [DachoraSegment.FallingLeft] = [Hold(DachoraRunningLeftNearLegPassing)],
        [DachoraSegment.RunningRight] = Stride(DachoraStride.Right, 5), [DachoraSegment.RunningRightFast] = Stride(DachoraStride.Right, 3), [DachoraSegment.RunningRightVeryFast] = Stride(DachoraStride.Right, 1),
        [DachoraSegment.IdleRight] = Idle(DachoraStance.Right), [DachoraSegment.PeckRight] = Peck(DachoraStance.Right), [DachoraSegment.RisingFromPecksRight] = [Show(DachoraStance.Right.NeckStretched, 10)],
        [DachoraSegment.BlinkRight] = Blink(DachoraStance.Right), [DachoraSegment.ChargeRight] = [Hold(DachoraCrouchedFacingRight)],
        [DachoraSegment.EchoRight] = [Hold(DachoraStretchedUpFacingRight)], [DachoraSegment.FallingRight] = [Hold(DachoraRunningRightNearLegPassing)],
    });
    /// <summary>
    /// One idle pass runs Idle (48 + 10 = 58 updates), then the peck segment IdlePecks times (2 ×
    /// 28 = 56), then the 10-update rise, for 124 updates in all. Peck and rising segments have no
    /// key here, so they are reached only inside the idle loops.
    /// </summary>
    internal static Dictionary<DachoraSegment, Animation<DachoraSegment>> StartingAt { get; } = new()
    {
        [DachoraSegment.RunningLeft] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningLeft)]),
        [DachoraSegment.RunningLeftFast] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningLeftFast)]),
        [DachoraSegment.RunningLeftVeryFast] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningLeftVeryFast)]),
        [DachoraSegment.IdleLeft] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.IdleLeft), Segments.Repeated(DachoraSegment.PeckLeft, IdlePecks), Segments.Whole(DachoraSegment.RisingFromPecksLeft)]),
        [DachoraSegment.BlinkLeft] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.BlinkLeft)]),
        [DachoraSegment.EchoLeft] = new([Segments.Whole(DachoraSegment.EchoLeft)], AnimationEnd.Holds),
        [DachoraSegment.FallingLeft] = new([Segments.Whole(DachoraSegment.FallingLeft)], AnimationEnd.Holds),
        [DachoraSegment.RunningRight] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningRight)]),
        [DachoraSegment.RunningRightFast] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningRightFast)]),
        [DachoraSegment.RunningRightVeryFast] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.RunningRightVeryFast)]),
        [DachoraSegment.IdleRight] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.IdleRight), Segments.Repeated(DachoraSegment.PeckRight, IdlePecks), Segments.Whole(DachoraSegment.RisingFromPecksRight)]),
        [DachoraSegment.BlinkRight] = Animation<DachoraSegment>.Looping([Segments.Whole(DachoraSegment.BlinkRight)]),
        [DachoraSegment.ChargeRight] = new([Segments.Whole(DachoraSegment.ChargeRight)], AnimationEnd.Holds),
        [DachoraSegment.EchoRight] = new([Segments.Whole(DachoraSegment.EchoRight)], AnimationEnd.Holds),
        [DachoraSegment.FallingRight] = new([Segments.Whole(DachoraSegment.FallingRight)], AnimationEnd.Holds),
    };
    /// <summary>
    /// A segment with no entry in StartingAt, such as PeckLeft, makes the dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<DachoraSegment> StartingWith(DachoraSegment segment) => StartingAt[segment];
    private const int IdlePecks = 2;

    /// <summary>
    /// Every pose of the stride gets the same duration, so the speed tiers differ only in it: at 5,
    /// 3 and 1 updates per pose, a four-pose stride would take 20, 12 or 4 updates per cycle.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Stride(DachoraStride stride, int updates)
        => [.. stride.Poses.Select(pose => Show(pose, updates))];
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Idle(DachoraStance stance)
        => [Show(stance.HeadUp, 48), Show(stance.NeckStretched, 10)];
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Peck(DachoraStance stance) => [
        Show(stance.HeadLowered, 7), Show(stance.HeadToGround, 7), Show(stance.HeadRaising, 7), Show(stance.HeadToGround, 7) ];
    /// <summary>
    /// Three blinks in one 65-update pass: a slow one (11, 8, 8), a quick one (4, 4, 4), then a
    /// middle one that stays on the shut eye for 11 updates before the loop returns to HeadUp.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Blink(DachoraStance stance) => [
        Show(stance.HeadUp, 11), Show(stance.EyeHalfShut, 8), Show(stance.EyeShut, 8), Show(stance.HeadUp, 4), Show(stance.EyeHalfShut, 4), Show(stance.EyeShut, 4),
        Show(stance.HeadUp, 10), Show(stance.EyeHalfShut, 5), Show(stance.EyeShut, 11) ];
    /// <summary>
    /// A held frame carries no duration, and it is used only for the single-beat segments whose
    /// animations end with AnimationEnd.Holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
