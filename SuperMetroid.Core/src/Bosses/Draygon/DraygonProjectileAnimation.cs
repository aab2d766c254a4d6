/*
 * Drives Draygon projectile frames: the constructor starts a segment at its entry in
 * DraygonProjectileAnimations.StartingAt and sends cues to the owner through a cue runner, while
 * Segments supplies the shared segment table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonProjectileAnimation :
	EnemyProjectileFrameAnimation<DraygonProjectileSegment, DraygonProjectileCue>
{
	public DraygonProjectileAnimation(
		IEnemyProjectileCues<DraygonProjectileCue> owner,
		DraygonProjectileSegment segment)
		:
		base(
			segment,
			DraygonProjectileAnimations.StartingAt[segment],
			EnemyProjectileCueRunner<DraygonProjectileSegment, DraygonProjectileCue>.By(owner))
	{
	}

	private protected override IUnpausedAnimationPlay<
		DraygonProjectileSegment,
		EnemyProjectileFrameId,
		DraygonProjectileCue>
		Segments
	{
		// Every instance returns the same static table, so per-projectile state lives in the base
		// class, not here.
		get { return DraygonProjectileAnimations.Segments; }
	}
}
