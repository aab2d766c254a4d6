using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// Settings for <see cref="TourianEntranceStatueEntity"/>: the statue's role.
/// </summary>
internal sealed partial record TourianEntranceStatueSpawnSettings
		(TourianEntranceStatueRole Role) : EnemySpawnSettings;
