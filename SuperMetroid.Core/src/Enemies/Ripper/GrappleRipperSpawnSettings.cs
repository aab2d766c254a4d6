using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper
{
	/// <summary>
	///   A record that represents settings for a new grapple ripper.
	/// </summary>
	internal sealed partial record GrappleRipperSpawnSettings(
		SignedSixteenSixteen Speed,
		HorizontalDirection Direction,
		int MinimumX,
		int MaximumX
	) : EnemySpawnSettings;
}
