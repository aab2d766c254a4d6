using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Every <see cref="CommonSpawnerPresence"/> matched against every <see cref="CommonSpawnedObjects"/>.
/// </summary>
[StateGraph(Ownership = StateGraphOwnership.Singleton)]
internal static partial class CommonSpawners
{
    /// <summary>
    /// Every given <see cref="PlacedCommonSpawner"/>.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<PlacedCommonSpawner>> Placed = new(Place);

    /// <summary>
    /// Every <see cref="CommonSpawnedObjects"/> running in any one of some given states, in
    /// keyword order (<see cref="CommonSpawner"/>).
    /// </summary>
    /// <param name="states">The states among which to find.</param>
    /// <param name="drawn">The enemies drawn by them.</param>
    /// <returns>Those.</returns>
    internal static IReadOnlyList<CommonSpawnedObjects> RunningIn(
        IReadOnlyList<RoomStateSettings> states,
        IReadOnlyCollection<EnemyDefinitionId> drawn)
    {
        // These checks run before Placed.Value is read, so they are not masked by an exception
        // from Place.
        Ensure.NotNull(states);
        Ensure.NotNull(drawn);

        // The order follows the array built in Place: SpawnedObjectFrameDefinitions.Common first,
        // then the Ceres elevator arrival.
        return
        [
            .. Placed.Value
                .Where(spawner => spawner.Presence.RunsIn(states, drawn))
                .Select(spawner => spawner.Spawned),
        ];
    }

    /// <summary>
    /// Every <see cref="CommonSpawnedObjects"/>, in keyword order (<see cref="CommonSpawner"/>).
    /// </summary>
    internal static IReadOnlyList<CommonSpawnedObjects> All =>
        [.. Placed.Value.Select(spawner => spawner.Spawned)];

    /// <summary>
    /// The common spawner of a given keyword.
    /// </summary>
    /// <param name="spawner">The keyword.</param>
    /// <returns>The keyword's spawner.</returns>
    internal static PlacedCommonSpawner Named(CommonSpawner spawner)
    {
        // Every match is collected rather than just the first. Zero matches and duplicate matches
        // both throw.
        PlacedCommonSpawner[] named =
            Placed.Value.Where(placed => placed.Spawned.Spawner == spawner).ToArray();
        return named.Length == 1
            ? named[0]
            : throw new InvalidDataException(
                $"The common spawner {spawner} is not found exactly once.");
    }

    /// <summary>
    /// Matches every artwork with these spawners &#x2014; so that the criteria of a new
    /// spawner keyword (<see cref="CommonSpawner"/>) are given before it merges in.
    /// </summary>
    /// <returns>All given spawners.</returns>
    private static IReadOnlyList<PlacedCommonSpawner> Place()
    {
        // The Ceres elevator arrival is appended after the common frames, so it always comes last
        // in All and RunningIn.
        CommonSpawnedObjects[] spawned =
        [
            .. SpawnedObjectFrameDefinitions.Common,
            CeresElevatorArrivalCommonSpawner.Spawned,
        ];

        // Every missing keyword is gathered before throwing, so one error names all of them. A
        // keyword that occurs twice in spawned is listed twice.
        CommonSpawner[] unpresented = spawned.Select(spawned => spawned.Spawner)
            .Where(spawner => !CommonSpawnerPresenceDefinitions.Presences.ContainsKey(spawner))
            .ToArray();
        // Lazy caches an exception thrown by its factory. After this throws, every later
        // Placed.Value rethrows the same error.
        return unpresented.Length == 0
            ? [.. spawned.Select(spawned =>
                new PlacedCommonSpawner(spawned, CommonSpawnerPresenceDefinitions.Presences[spawned.Spawner]))]
            : throw new InvalidDataException(
                "Common spawners with no presence in CommonSpawnerPresenceDefinitions, " +
                "whose objects no room could hold: " + string.Join(", ", unpresented));
    }
}
