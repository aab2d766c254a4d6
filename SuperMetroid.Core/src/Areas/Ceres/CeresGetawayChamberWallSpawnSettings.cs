namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

/// <summary>The right and left getaway-chamber door enemy settings.</summary>
internal sealed partial record CeresGetawayChamberWallSpawnSettings(HorizontalDirection Side) : EnemySpawnSettings
{
}
