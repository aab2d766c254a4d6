/*
 * Wraps one enemy spawn with the history place it fills and an optional definition. Placement data
 * comes through the spawn, and killing clears the place before optionally marking the history for
 * respawn.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// One history place may clear and receive another occupant on a later inhabitation.
/// </summary>
public sealed partial class RoomEnemyOccupant
{
    internal RoomEnemyOccupant(
        PopulatedEnemyPlace history,
        EnemySpawn spawn,
        RoomEnemyDefinition? definition)
    {
        History = Ensure.NotNull(history);
        Entry = Ensure.NotNull(spawn);
        Definition = definition;
    }

    public EnemyDefinitionId DefinitionId =>
        Spawn.DefinitionId;

    /// <summary>
    /// May be null; DefinitionId still comes from the spawn placement.
    /// </summary>
    public RoomEnemyDefinition? Definition { get; }
    public RoomEnemyPlacement Spawn => Entry.Placement;
    internal EnemySpawn Entry { get; }
    public PopulatedEnemyPlace History { get; }
    public RoomEnemyPlace Place => History.Place;

    /// <summary>
    /// Returns the same history instance whether or not it respawns.
    /// </summary>
    internal PopulatedEnemyPlace Kill(bool respawns)
    {
        Place.Clear();
        if (respawns)
        {
            History.AwaitRespawn();
        }

        return History;
    }
}
