/*
 * Segments, cue kinds and decoration motion for Tourian statue projectiles, including splash, eye
 * glow, soul and per-boss segments.
 */
namespace SuperMetroid.Core.Areas.Tourian;

enum TourianStatueProjectileSegment
{
	Splash,
	EyeGlow,
	Particle,
	Tail,
	Soul,
	BaseDecoration,
	Ridley,
	Phantoon,
}

enum TourianStatueProjectileCueKind
{
	Delete,
	FollowReveal,
	PlayReleaseSound,
	Earthquake,
	SpawnParticle,
	SpawnTail,
}

enum TourianStatueDecorationMotion
{
	FollowingReveal,
	Settled,
}
