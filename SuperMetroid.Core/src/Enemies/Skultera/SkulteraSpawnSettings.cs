using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skultera;

/// <summary>
/// Speed uses a fixed-point type, while Radius is a plain int.
/// </summary>
internal sealed partial record SkulteraSpawnSettings(
	SignedSixteenSixteen Speed,
	HorizontalDirection StartDirection,
	int Radius,
	RotationAngle AngleStep) : EnemySpawnSettings;
