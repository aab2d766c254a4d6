/*
 * Gathers the enemy session, definition source, services, area, artwork bindings, terrain,
 * effects, door passage, earthquake and scenery into one record, whose required init-only members
 * must all be set when it is built and stay fixed afterwards.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.World;

/// <summary>
/// The typed capability graph handed to <see cref="RoomPlayEnemySystem"/>.
/// </summary>
internal sealed partial record RoomEnemySystemDependencies : IStateGraphNode
{
    /// <summary>
    /// Leaving any required member out of the object initializer fails compilation, not at run
    /// time.
    /// </summary>
    public required EnemySession Session { get; init; }
    public required RoomEnemyCompatibility Compatibility { get; init; }
    public required IRoomEnemyDefinitionSource Definitions { get; init; }
    public required IRoomEnemyServices Services { get; init; }
    public required AreaId Area { get; init; }
    public required EncounterLooks Looks { get; init; }
    public required BossArtworkBinding BossArtwork { get; init; }
    public required EnemyBreakableTerrainObjects BreakableTerrain { get; init; }
    public required RoomFxOverlayState RoomFx { get; init; }
    public required DoorPassage DoorPassage { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    /// <summary>
    /// The record's generated equality compares these members as well.
    /// </summary>
    public required RoomEnemyScenery Scenery { get; init; }
}
