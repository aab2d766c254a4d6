using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

internal sealed partial record YellowPipeBugSpawnSettings(
    HorizontalDirection Facing,
    SignedSixteenSixteen Speed) : EnemySpawnSettings;
