using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Doors;


namespace SuperMetroid.Core.Enemies.EyeDoor;


/// <summary>
/// The animation of one Eye Door projectile, started at a given segment,
/// whose cues are run by its owner.
/// </summary>
internal sealed partial class EyeDoorProjectileAnimation
    : EnemyProjectileFrameAnimation<EyeDoorProjectileSegment, EyeDoorProjectileCue>
{
    /// <param name="segment">The segment the animation starts at.</param>
    public EyeDoorProjectileAnimation(
        IEnemyProjectileCues<EyeDoorProjectileCue> owner,
        EyeDoorProjectileSegment segment)
        : base(
            segment,
            EyeDoorProjectileAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<EyeDoorProjectileSegment, EyeDoorProjectileCue>.By(owner))
    {
    }


    /// <summary>
    /// Every Eye Door projectile plays from this one shared segment table. The segment given to the
    /// constructor only chooses which StartingAt entry play begins from.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
            EyeDoorProjectileSegment, EnemyProjectileFrameId, EyeDoorProjectileCue>
        Segments => EyeDoorProjectileAnimations.Segments;
}
