namespace SuperMetroid.Core.Enemies.Hibashi;

using SuperMetroid.Core;

/// <summary>
/// Abstract, so instances are always a concrete subtype like HibashiFlameSpawnSettings.
/// </summary>
[StateGraph]
internal abstract partial record HibashiSpawnSettings : EnemySpawnSettings;
