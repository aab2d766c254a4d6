namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// <c>RidleyInit</c>'s explosive-part breakup initializations (#flow 80982d-8098a10).
/// </summary>
internal sealed partial record RidleyExplosionSpawnSettings(RidleyExplosionPart Part) : SuperMetroid.Core.Enemies.EnemySpawnSettings;
