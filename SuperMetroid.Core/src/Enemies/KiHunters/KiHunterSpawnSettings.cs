namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// Spawn settings for a whole KiHunter, carrying its Wings value.
/// </summary>
internal sealed partial record KiHunterSpawnSettings(
    KiHunterWings Wings) : EnemySpawnSettings;
