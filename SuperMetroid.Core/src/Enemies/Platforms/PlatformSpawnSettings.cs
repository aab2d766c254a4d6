using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

/// <summary>
/// A record, so settings with equal fields compare equal.
/// </summary>
internal sealed partial record PlatformSpawnSettings(
    HorizontalDirection Movement,
    SignedSixteenSixteen Speed,
    int VerticalAccelerationUpdates) : EnemySpawnSettings;
