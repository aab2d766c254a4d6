namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// Spawn settings for the wings part, which hold only DetachHealth.
/// </summary>
internal sealed partial record KiHunterWingsSpawnSettings(
    int DetachHealth) : EnemySpawnSettings;
