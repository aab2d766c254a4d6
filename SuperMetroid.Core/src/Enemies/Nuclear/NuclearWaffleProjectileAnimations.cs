/*
 * Holds the projectile's frame data: one Churning segment of twelve beats, and a start animation
 * that loops that whole segment.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

internal static partial class NuclearWaffleProjectileAnimations
{
	/// <summary>
	/// Churning shows twelve frames, each with duration 3, so one pass sums to 36. Swirl, blazing
	/// and mottled frames take turns, and the first two beats come back as beats seven and eight.
	/// </summary>
	internal static UnpausedAnimationSegments<NuclearWaffleProjectileSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new (new Dictionary<NuclearWaffleProjectileSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
	{
		[NuclearWaffleProjectileSegment.Churning] =
		[
			Show (EnemyProjectileFrameId.NuclearWaffleFireballSwirl, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballBlazing, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballMottled, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballSwirlTurned, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballBlazingRinged, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballMottledDense, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballSwirl, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballBlazing, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballMottledTurned, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballSwirlTurned, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballBlazingRinged, duration: 3),
			Show (EnemyProjectileFrameId.NuclearWaffleFireballMottledSparse, duration: 3)
		]});

	/// <summary>
	/// Static initializers in one file run in text order, so Segments is already built when Whole
	/// reads it here. Only Churning has an entry, so indexing any other segment throws
	/// KeyNotFoundException.
	/// </summary>
	internal static IReadOnlyDictionary<NuclearWaffleProjectileSegment, Animation.Animation<NuclearWaffleProjectileSegment>> StartingAt { get; } = new Dictionary<NuclearWaffleProjectileSegment, Animation.Animation<NuclearWaffleProjectileSegment>>
	{
		[NuclearWaffleProjectileSegment.Churning] = Animation<NuclearWaffleProjectileSegment>.Looping (new[] { Segments.Whole (NuclearWaffleProjectileSegment.Churning) })
	};

	/// <summary>
	/// Wraps a frame id and its duration in a Frame beat and returns it as the Unpaused beat type
	/// that the segment arrays hold.
	/// </summary>
	private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show (EnemyProjectileFrameId frame, int duration) => new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame (frame, duration);
}
