using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Record equality compares these lists by reference, so plans with equal list contents still
/// differ.
/// </summary>
internal sealed partial record SpawnedObjectSheetPlan(
    SpawnedObjectOwner Owner,
    int ProjectileCharacters,
    int ObjectCharacters,
    int Palette,
    List<EnemyDefinitionId> Spawners,
    List<EnemyDefinitionId> SharedSpawners,
    IReadOnlyList<CommonSpawnedObjects> Common,
    List<SpawnedObjectOwner> AlsoOwnedBy);
