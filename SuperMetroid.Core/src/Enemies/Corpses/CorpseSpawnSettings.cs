namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Value equality compares Corpse together with the inherited base record's members.
/// </summary>
internal sealed partial record class CorpseSpawnSettings(DeadTourianCorpseDefinition Corpse) : EnemySpawnSettings;
