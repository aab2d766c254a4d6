namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>
/// Read only by the spawning constructor; entities restored from saved state never consult it.
/// </summary>
[StateGraphRootArguments]
internal sealed record MetroidSpawnSettings(int IceDamageToFreeze) : EnemySpawnSettings;
