using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Cacatac;

/// <summary>
/// One held frame for each spike direction: the spike keeps its look in flight. Spikes thrown
/// upward show the frame of their downward match, as the projectile frames come in one set.
/// </summary>
internal static partial class CacatacProjectileAnimations
{
    internal static UnpausedAnimationSegments<CacatacSpikeDirection, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new(
        new Dictionary<CacatacSpikeDirection, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [CacatacSpikeDirection.LeftFacingUp] = [Hold(EnemyProjectileFrameId.CacatacSpikeLeftHigh)],
            [CacatacSpikeDirection.UpLeft] = [Hold(EnemyProjectileFrameId.CacatacSpikeUpLeft)],
            [CacatacSpikeDirection.Up] = [Hold(EnemyProjectileFrameId.CacatacSpikeUp)],
            [CacatacSpikeDirection.UpRight] = [Hold(EnemyProjectileFrameId.CacatacSpikeUpRight)],
            [CacatacSpikeDirection.RightFacingUp] = [Hold(EnemyProjectileFrameId.CacatacSpikeRightHigh)],
            [CacatacSpikeDirection.LeftFacingDown] = [Hold(EnemyProjectileFrameId.CacatacSpikeLeftLow)],
            [CacatacSpikeDirection.DownLeft] = [Hold(EnemyProjectileFrameId.CacatacSpikeDownLeft)],
            [CacatacSpikeDirection.Down] = [Hold(EnemyProjectileFrameId.CacatacSpikeDown)],
            [CacatacSpikeDirection.DownRight] = [Hold(EnemyProjectileFrameId.CacatacSpikeDownRight)],
            [CacatacSpikeDirection.RightFacingDown] = [Hold(EnemyProjectileFrameId.CacatacSpikeRightLow)]
        });

    /// <summary>
    /// Static initializers run in textual order, so Segments must stay declared above this line.
    /// </summary>
    internal static IdentityTable<CacatacSpikeDirection, Animation<CacatacSpikeDirection>> StartingAt { get; } = new(
        Enum.GetValues<CacatacSpikeDirection>().ToDictionary(
            direction => direction,
            direction => new Animation<CacatacSpikeDirection>([Segments.Whole(direction)], AnimationEnd.Holds)));

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.HeldFrame(frame);
}
