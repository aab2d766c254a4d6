using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Doors;


namespace SuperMetroid.Core.Enemies.EyeDoor;


/// <summary>
/// The animations an Eye Door projectile runs: gathering and flight,
/// impact, and being shot.
/// </summary>
internal static partial class EyeDoorProjectileAnimations
{
    /// <summary>The three segments' beats, in one builder.</summary>
    internal static UnpausedAnimationSegments<
            EyeDoorProjectileSegment, EnemyProjectileFrameId, EyeDoorProjectileCue>
        Segments { get; } = new(new Dictionary<
                EyeDoorProjectileSegment,
                AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused[]>
        {
            // The ball gathers, aims at Samus, sets off and holds its whole
            // frame in flight.
            [EyeDoorProjectileSegment.Fired] =
            [
                Show(EnemyProjectileFrameId.EyeDoorBallRingFaint,  4),
                Show(EnemyProjectileFrameId.EyeDoorBallRing,       3),
                Show(EnemyProjectileFrameId.EyeDoorBallRingCored,  2),
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.AimAtSamus)),
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.StartFlight)),
                Hold(EnemyProjectileFrameId.EyeDoorBallWhole),
            ],

            // On impact the ball stops, its ring fades out, and the process
            // is deleted.
            [EyeDoorProjectileSegment.Impact] =
            [
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.EyeDoorBallRingCored, 2),
                Show(EnemyProjectileFrameId.EyeDoorBallRing,      3),
                Show(EnemyProjectileFrameId.EyeDoorBallRingFaint, 4),
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.Delete)),
            ],

            // Shot, the ball breaks into a fire cloud, and the process is
            // deleted.
            [EyeDoorProjectileSegment.Shot] =
            [
                Show(EnemyProjectileFrameId.EyeDoorBallFireCloud,           4),
                Show(EnemyProjectileFrameId.EyeDoorBallFireCloudSpreading,  4),
                Show(EnemyProjectileFrameId.EyeDoorBallFireCloudBreaking,   4),
                Show(EnemyProjectileFrameId.EyeDoorBallFireCloudEmbers,     4),
                Cue(new EyeDoorProjectileCue(EyeDoorProjectileCueKind.Delete)),
            ],
        });


    /// <summary>One projectile frame, shown for <paramref name="duration"/> ticks.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Show(
        EnemyProjectileFrameId frame, int duration)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Frame(frame, duration);


    /// <summary>One projectile frame, held without end.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Hold(
        EnemyProjectileFrameId frame)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.HeldFrame(frame);


    /// <summary>One cue.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Unpaused Cue(
        EyeDoorProjectileCue cue)
        => new AnimationBeat<EnemyProjectileFrameId, EyeDoorProjectileCue>.Event(cue);


    /// <summary>
    /// Each segment as a whole animation of its own, holding on its last
    /// beat.
    /// </summary>
    internal static IReadOnlyDictionary<EyeDoorProjectileSegment, Animation<EyeDoorProjectileSegment>>
        StartingAt { get; } = new Dictionary<
                EyeDoorProjectileSegment,
                Animation<EyeDoorProjectileSegment>>
        {
            [EyeDoorProjectileSegment.Fired] = new(
                [Segments.Whole(EyeDoorProjectileSegment.Fired)],
                AnimationEnd.Holds),
            [EyeDoorProjectileSegment.Impact] = new(
                [Segments.Whole(EyeDoorProjectileSegment.Impact)],
                AnimationEnd.Holds),
            [EyeDoorProjectileSegment.Shot] = new(
                [Segments.Whole(EyeDoorProjectileSegment.Shot)],
                AnimationEnd.Holds),
        };
}
