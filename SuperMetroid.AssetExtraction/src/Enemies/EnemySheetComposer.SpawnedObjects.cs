namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

internal static partial class EnemySheetComposer
{
    /// <summary>One spawned-objects sheet: what sits on it and its layout.</summary>
    [StateGraph]
    private sealed partial record LaidOutSpawnedSheet(
        SpawnedObjectSheetSource Source,
        SpriteSheetLayout Layout);

    /// <summary>One enemy body's sheet, with its layout.</summary>
    [StateGraph]
    private sealed partial record LaidOutEnemySheet(
        EnemySheetSource Source,
        SpriteSheetLayout Layout);

    [StateGraph]
    private sealed partial record SetLayouts(
        RoomEnemyGraphicsSetDefinition Set,
        IReadOnlyList<LaidOutEnemySheet> Enemies,
        IReadOnlyList<LaidOutSpawnedSheet> Spawned);

    [StateGraph]
    private sealed partial record LaidGraphicsSet(
        RoomEnemyGraphicsSetDefinition Set,
        IReadOnlyList<LaidEnemySheet> Enemies,
        IReadOnlyList<LaidSpawnedSheet> Spawned);

    /// <summary>One enemy body's colours: its sheet, where it went, its looks.</summary>
    [StateGraph]
    private sealed partial record LaidEnemySheet(
        EnemyDefinitionId Enemy,
        int Layout,
        IReadOnlyDictionary<string, IReadOnlyList<FrameLookChange>> LookChanges,
        IReadOnlyDictionary<string, CorpsePicturePlacement> CorpsePictures);

    /// <summary>One spawned-objects sheet the set uses, with where it went.</summary>
    [StateGraph]
    private sealed partial record LaidSpawnedSheet(
        SpawnedObjectSheetPlan Plan,
        int Layout,
        IReadOnlyDictionary<string, IReadOnlyList<FrameLookChange>> LookChanges,
        IReadOnlyDictionary<string, CorpsePicturePlacement> CorpsePictures,
        IReadOnlySet<string> Empty);
}
