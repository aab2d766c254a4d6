/*
 * Builds the beat tables for the eye door sweat drop: Falling holds one drop frame, while HitFloor
 * cues StopMoving, shows three smoke puffs of duration 6 each (18 in all), then cues Delete.
 * StartingAt gives each segment its own Holds-ending animation, which EyeDoorSweatAnimation looks
 * up to pick where it starts, while Segments supplies the beats it plays.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Enemies.EyeDoor;

internal static partial class EyeDoorSweatAnimations
{
    /// <summary>
    /// Falling holds the drop frame with no duration, so it lasts until HitFloor is started.
    /// </summary>
    internal static UnpausedAnimationSegments<EyeDoorSweatSegment, EnemyProjectileFrameId, EyeDoorProjectileCue> Segments { get; } = new(
        new Dictionary<EyeDoorSweatSegment, AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused[]>
        {
            [EyeDoorSweatSegment.Falling] = [Hold(EnemyProjectileFrameId.EyeDoorSweatDrop)],
            [EyeDoorSweatSegment.HitFloor] =
            [
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.EyeDoorSweatSmokePuffLow, 6),
                Show(EnemyProjectileFrameId.EyeDoorSweatSmokePuffRising, 6),
                Show(EnemyProjectileFrameId.EyeDoorSweatSmokePuffScattering, 6),
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.Delete)),
            ],
        });

    /// <summary>
    /// Each segment starts its own animation covering only that segment.
    /// </summary>
    internal static IReadOnlyDictionary<EyeDoorSweatSegment, Animation<EyeDoorSweatSegment>> StartingAt { get; } = new Dictionary<EyeDoorSweatSegment, Animation<EyeDoorSweatSegment>>
    {
        [EyeDoorSweatSegment.Falling] = new([Segments.Whole(EyeDoorSweatSegment.Falling)], AnimationEnd.Holds),
        [EyeDoorSweatSegment.HitFloor] = new([Segments.Whole(EyeDoorSweatSegment.HitFloor)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Wraps the frame as a HeldFrame beat, which takes no duration.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Hold(EnemyProjectileFrameId frame)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps the frame as a Frame beat with the given duration, such as 6 for each smoke puff.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Frame(frame, duration);

    /// <summary>
    /// Wraps the cue as an Event beat; in HitFloor, their order means StopMoving fires before any
    /// smoke frame and Delete only after the last.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Cue(EyeDoorProjectileCue cue)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Event(cue);
}
