using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>Door-specific spawn settings.</summary>
/// <param name="Facing">The side of the opened shaft on which metal and explosion remain.</param>
internal sealed partial record CeresDoorSpawnSettings(HorizontalDirection Facing) : EnemySpawnSettings;
