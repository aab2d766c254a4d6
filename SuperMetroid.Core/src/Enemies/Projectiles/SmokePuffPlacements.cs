using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Provides common placements for small vanilla-shaped smoke/dust bursts.
/// </summary>
internal static partial class SmokePuffPlacements
{
	/// <summary>
	/// Creates a puff at the projectile's centre point.
	/// </summary>
	internal static DustExplosionPlacement Point { get; } =
		new(RandomSampleField.Nothing, RandomSampleField.Nothing, default);

	/// <summary>
	/// Creates a puff inside a 16 by 32 pixel area centred on the projectile.
	/// </summary>
	internal static DustExplosionPlacement CentredBox { get; } =
		new(RandomSampleField.OneOf(16), RandomSampleField.SecondOf(32), new Offset16<RoomPixels>(-8, -16));
}
