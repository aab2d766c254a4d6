namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Both sheets' sources for one graphics set - enemy sprites and spawned
/// objects.
/// </summary>
internal sealed partial record GraphicsSetSheetSources(
    IReadOnlyList<EnemySheetSource> Enemies,
    IReadOnlyList<SpawnedObjectSheetSource> Spawned);
