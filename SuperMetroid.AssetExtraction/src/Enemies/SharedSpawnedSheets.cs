using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The enemy-wide spawned sheets, materialised once and shared by every spawner.
/// </summary>
[StateGraph]
[StateGraphRestoreOrder(nameof(Shares))]
internal sealed partial record SharedSpawnedSheets(SpawnedSheetShare[] Shares);

/// <summary>
/// Owner-source facts for frames claimed by more than one spawner, shared by-value
/// across the whole run. Frame identifiers remain asset-local text; claiming
/// spawners are typed identities.
/// </summary>
[StateGraph]
internal sealed partial class SharedSpawnerFrames
{
    /// <summary>The identity when the run has no shared-frame world.</summary>
    internal static SharedSpawnerFrames None { get; } = new(
        new(StringComparer.Ordinal));

    private readonly Dictionary<string, List<EnemyDefinitionId>> spawnersOf;

    internal SharedSpawnerFrames(Dictionary<string, List<EnemyDefinitionId>> spawnersOf)
    {
        this.spawnersOf = Ensure.NotNull(spawnersOf, nameof(spawnersOf));
    }

    /// <summary>
    /// The definitions claiming <paramref name="frame"/>, or empty.
    /// </summary>
    internal List<EnemyDefinitionId> SpawnersOf(string frame)
    {
        if (!spawnersOf.TryGetValue(Ensure.NotNull(frame, nameof(frame)), out var spawners))
        {
            // A frame nobody claims gets a fresh empty list rather than null.
            return [];
        }

        // Hands back a copy, so callers can't change the list shared across the whole run.
        return spawners.ToList();
    }
}

/// <summary>
/// Shared spawned-object-owner name encoding for the manifests that name
/// a definition's spawned-object owner. An owner without a spawner round-trips as
/// <c>"Shared"</c>; the tank-glass owner round-trips under its own
/// identifying name.
/// </summary>
internal static partial class SpawnedObjectOwnerNames
{
    private const string SharedName = "Shared";
    private const string TankGlassName = "MotherBrainTankGlass";

    /// <summary>
    /// Tank glass is checked first, so it keeps its own name even if a spawner is also set.
    /// </summary>
    internal static string Name(SpawnedObjectOwner owner) =>
        owner.IsMotherBrainTankGlass ? TankGlassName :
        owner.Spawner is { } spawner ? EnemyDefinitionIdKeys.Installed.Of(spawner) :
        SharedName;

    /// <summary>
    /// The two fixed names match before the key parser, so a spawner key spelled the same way can't
    /// be read back. Any other unknown name throws instead of falling back to Shared.
    /// </summary>
    internal static SpawnedObjectOwner Parse(string name) => name switch
    {
        SharedName => SpawnedObjectOwner.Shared,
        TankGlassName => SpawnedObjectOwner.MotherBrainTankGlass,
        _ when EnemyDefinitionIdKeys.Installed.TryParse(name, out var spawner) =>
            SpawnedObjectOwner.Of(spawner),
        _ => throw new System.IO.InvalidDataException(
            $"Enemy sheet manifest names unknown spawned-object owner {name}."),
    };
}
