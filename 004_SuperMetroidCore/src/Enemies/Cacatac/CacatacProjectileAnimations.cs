using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Cacatac;

internal static partial class CacatacProjectileAnimations
{
    /// <summary>
    /// There are five directions, each with two beats holding the same frame, so a spike never
    /// changes its look while in flight.
    /// </summary>
    internal static UnpausedAnimationSegments<CacatacSpikeDirection, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new([
        new(CacatacSpikeDirection.Right, [
            [Hold(EnemyProjectileFrameId.CacatacSpikeRight)],
            [Hold(EnemyProjectileFrameId.CacatacSpikeRight)]
        ]),
        new(CacatacSpikeDirection.RightDown, [
            [Hold(EnemyProjectileFrameId.CacatacSpikeRightDown)],
            [Hold(EnemyProjectileFrameId.CacatacSpikeRightDown)]
        ]),
        new(CacatacSpikeDirection.Down, [
            [Hold(EnemyProjectileFrameId.CacatacSpikeDown)],
            [Hold(EnemyProjectileFrameId.CacatacSpikeDown)]
        ]),
        new(CacatacSpikeDirection.LeftDown, [
            [Hold(EnemyProjectileFrameId.CacatacSpikeLeftDown)],
            [Hold(EnemyProjectileFrameId.CacatacSpikeLeftDown)]
        ]),
        new(CacatacSpikeDirection.Left, [
            [Hold(EnemyProjectileFrameId.CacatacSpikeLeft)],
            [Hold(EnemyProjectileFrameId.CacatacSpikeLeft)]
        ])
    ]);
    /// <summary>
    /// Static initializers run in textual order, so Segments must stay declared above this line.
    /// Otherwise it would still be null when this table is built.
    /// </summary>
    internal static IdentityTable<CacatacSpikeDirection, Animation<CacatacSpikeDirection>> StartingAt { get; } = Segments.CreateSegmentsTable();

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Hold(EnemyProjectileFrameId frame) => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.HeldFrame(frame);
}
