/*
 * Animates one glass segment, starting at that segment's StartingAt entry and sending cues to the
 * owner through a cue runner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

sealed partial class MotherBrainGlassAnimation(
	IEnemyProjectileCues<MotherBrainGlassCue> owner,
	MotherBrainGlassSegment segment) :
	EnemyProjectileFrameAnimation<MotherBrainGlassSegment, MotherBrainGlassCue>(segment,
		MotherBrainGlassAnimations.StartingAt[segment],
		EnemyProjectileCueRunner<MotherBrainGlassSegment, MotherBrainGlassCue>.By(owner)) {
	/// <summary>
	/// Every instance reads the same shared Segments table rather than per-instance data.
	/// </summary>
	private protected override IUnpausedAnimationPlay<MotherBrainGlassSegment,
		EnemyProjectileFrameId,
		MotherBrainGlassCue> Segments => MotherBrainGlassAnimations.Segments;
}
