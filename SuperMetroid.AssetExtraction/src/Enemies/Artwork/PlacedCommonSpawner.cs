using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The cross-cutting common spawner facts: what the room's
/// common spawner put into the enemy pool, and whether the
/// changing speed-booster Koma is selected.
/// </summary>
/// <remarks>
/// Construct and read only this flattened view: nested chains
/// belong to the source room graphics model.
/// </remarks>
internal sealed partial record PlacedCommonSpawner(
    CommonSpawnedObjects Spawned, CommonSpawnerPresence Presence);
