/*
 * Plays the frame animation of one statue projectile segment, starting at that segment's entry in
 * TourianStatueProjectileAnimations and sending its cues back to the owning projectile.
 */
namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;

// The frame animation of a statue projectile segment; its frames come from TourianStatueProjectileAnimations.
internal sealed partial class TourianStatueProjectileAnimation : EnemyProjectileFrameAnimation<TourianStatueProjectileSegment, TourianStatueProjectileCue>
{
	/// <summary>
	/// The segment selects the starting frame, and the cue runner built from the owner receives the
	/// cues that frames raise.
	/// </summary>
	public TourianStatueProjectileAnimation(
		IEnemyProjectileCues<TourianStatueProjectileCue> owner,
		TourianStatueProjectileSegment segment)
		: base(segment, TourianStatueProjectileAnimations.StartingAt[segment], EnemyProjectileCueRunner<TourianStatueProjectileSegment, TourianStatueProjectileCue>.By(owner))
	{
	}

	/// <summary>
	/// Every instance reads the same shared segment table.
	/// </summary>
	private protected override IUnpausedAnimationPlay<TourianStatueProjectileSegment, EnemyProjectileFrameId, TourianStatueProjectileCue> Segments => TourianStatueProjectileAnimations.Segments;
}
