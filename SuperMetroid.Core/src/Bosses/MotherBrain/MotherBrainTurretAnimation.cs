namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The unpaused frame animation of a Mother Brain turret projectile, with cues run by its owner.
/// </summary>
internal sealed partial class MotherBrainTurretAnimation : Enemies.Projectiles.EnemyProjectileFrameAnimation<
    MotherBrainTurretPose, MotherBrainTurretCue>
{
    /// <summary>
    /// The starting frame is looked up by pose. Cues are forwarded to the owner through the runner.
    /// </summary>
    public MotherBrainTurretAnimation(Enemies.Projectiles.IEnemyProjectileCues<MotherBrainTurretCue> owner,
        MotherBrainTurretPose pose) : base(pose, MotherBrainTurretAnimations.StartingAt[pose],
            Enemies.Projectiles.EnemyProjectileCueRunner<MotherBrainTurretPose, MotherBrainTurretCue>.By(owner)) { }

    /// <summary>
    /// All turret projectiles share the one segment table.
    /// </summary>
    private protected override Animation.IUnpausedAnimationPlay<MotherBrainTurretPose,
        Enemies.Projectiles.EnemyProjectileFrameId, MotherBrainTurretCue> Segments =>
        MotherBrainTurretAnimations.Segments;
}
