namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Spawn settings for an Etecoon.
/// </summary>
/// <param name="Role">The role of the Etecoon.</param>
internal sealed partial record EscapeEtecoonSpawnSettings(EscapeEtecoonRole Role) : EnemySpawnSettings;
