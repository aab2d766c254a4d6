namespace SuperMetroid.Core.Enemies.Hibashi;

using SuperMetroid.Core;

/// <summary>
/// Abstract, so instances are always a concrete subtype like HibashiFlameSpawnSettings.
/// </summary>
[GraphStateCaptured]
internal abstract record HibashiSpawnSettings : EnemySpawnSettings;
