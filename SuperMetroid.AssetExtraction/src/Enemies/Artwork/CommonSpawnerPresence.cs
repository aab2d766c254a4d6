using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The game-wide criteria over which a <see cref="CommonSpawner"/> runs.
/// </summary>
[StateGraph]
internal sealed partial record CommonSpawnerPresence : IStateGraphNode
{
    /// <summary>
    /// The object kinds whose presence makes a state run the spawner.
    /// </summary>
    public IReadOnlyList<RoomObjectKind> RoomObjects { get; init; } = Array.Empty<RoomObjectKind>();

    /// <summary>
    /// The main behaviors under which a state runs the spawner.
    /// </summary>
    public IReadOnlyList<RoomMainBehavior> Mains { get; init; } = Array.Empty<RoomMainBehavior>();

    /// <summary>
    /// The setup behaviors under which a state runs the spawner.
    /// </summary>
    public IReadOnlyList<RoomSetupBehavior> Setups { get; init; } = Array.Empty<RoomSetupBehavior>();

    /// <summary>
    /// The enemies whose drawing makes a state run the spawner.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Enemies { get; init; } = Array.Empty<EnemyDefinitionId>();

    /// <summary>
    /// Whether a state that draws any enemy runs the spawner.
    /// </summary>
    public bool AnyEnemy { get; init; }

    /// <summary>
    /// The shades a state must also have one of.
    /// </summary>
    public IReadOnlyList<CommonSpawnerShades> Shades { get; init; } = Array.Empty<CommonSpawnerShades>();

    /// <summary>
    /// Whether the spawner runs in one of the states: some drawn enemy is one it follows (or any,
    /// when it follows every enemy), or a state has one of its behaviours or object kinds.
    /// </summary>
    internal bool RunsIn(IReadOnlyList<RoomStateSettings> states, IReadOnlyCollection<EnemyDefinitionId> drawn) =>
        (AnyEnemy && drawn.Count > 0) || Enemies.Any(drawn.Contains) || states.Any(MatchesBehaviorOrObjects);

    /// <summary>
    /// Whether a state has one of the main or setup behaviors, or places one of the object kinds.
    /// </summary>
    /// <param name="state">The state to check.</param>
    /// <returns>Whether.</returns>
    private bool MatchesBehaviorOrObjects(RoomStateSettings state) =>
        Mains.Contains(state.MainBehavior) ||
        Setups.Contains(state.SetupBehavior) ||
        state.ObjectPopulation.Placements.Span.Any(placement =>
            RoomObjects.Contains(placement.Kind));
}
