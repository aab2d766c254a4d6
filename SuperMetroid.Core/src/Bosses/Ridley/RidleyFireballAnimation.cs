/*
 * Animation for one Ridley fireball projectile: the constructor takes its opening animation from
 * RidleyFireballAnimations.StartingAt and passes cues to the owner through a cue runner, while
 * Segments supplies the shared beat table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyFireballAnimation :
    EnemyProjectileFrameAnimation<RidleyFireballSegment, RidleyFireballCue>
{
    /// <summary>
    /// Only segments with a StartingAt entry work here; FireballFlight or AfterburnPuff make the
    /// dictionary lookup throw.
    /// </summary>
    public RidleyFireballAnimation(
        IEnemyProjectileCues<RidleyFireballCue> owner,
        RidleyFireballSegment segment)
        : base(
            segment,
            RidleyFireballAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<RidleyFireballSegment, RidleyFireballCue>.By(owner))
    {
    }

    private protected override
        IUnpausedAnimationPlay<
            RidleyFireballSegment,
            EnemyProjectileFrameId,
            RidleyFireballCue>
        Segments => RidleyFireballAnimations.Segments;
}
