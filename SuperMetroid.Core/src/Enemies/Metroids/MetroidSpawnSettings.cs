namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>
/// Read only by the spawning constructor; entities restored from saved state never consult it.
/// </summary>
[StateGraph]
internal sealed partial record MetroidSpawnSettings(int IceDamageToFreeze) : EnemySpawnSettings;
