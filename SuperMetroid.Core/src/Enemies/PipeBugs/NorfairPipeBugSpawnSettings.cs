using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>
/// Abstract base; every concrete pipe bug spawn setting carries this Speed.
/// </summary>
internal abstract partial record NorfairPipeBugSpawnSettings(SignedSixteenSixteen Speed) : EnemySpawnSettings, IStateGraphNode;
