namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>What one placement of a Ceres steam vent needs beyond the settings every enemy shares.</summary>
/// <param name="Variant">Which kind of vent this is.</param>
[StateGraph]
internal sealed partial record CeresSteamSpawnSettings(CeresSteamVariant Variant)
    : SuperMetroid.Core.Enemies.EnemySpawnSettings;
