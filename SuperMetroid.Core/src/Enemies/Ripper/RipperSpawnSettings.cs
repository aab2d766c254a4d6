using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper;

/// <summary>
/// Restore order follows the parameters: Speed first, then Direction.
/// </summary>
[StateGraph(RestoreOrder = new[] { "Speed", "Direction" })]
internal sealed partial record RipperSpawnSettings(
    SignedSixteenSixteen Speed,
    HorizontalDirection Direction) : EnemySpawnSettings
{
}
