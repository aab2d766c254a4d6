using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper;

/// <summary>
/// Restore order follows the parameters: Speed first, then Direction.
/// </summary>
[StateCapability(RestoreOrder = new[] { "Speed", "Direction" })]
internal sealed record RipperSpawnSettings(
    SignedSixteenSixteen Speed,
    HorizontalDirection Direction) : EnemySpawnSettings
{
}
