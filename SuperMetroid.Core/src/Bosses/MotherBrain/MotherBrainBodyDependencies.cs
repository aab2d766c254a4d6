/*
 * Groups the services that Mother Brain's body uses as required init-only properties of a record,
 * so code that creates one doesn't compile unless every property is set, and none can be
 * reassigned afterward.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial record MotherBrainBodyDependencies : IStateGraphNode
{
	public required EnemyPassEvents PassEvents { get; init; }
	public required EnemyRoomBinding Room { get; init; }
	public required EnemyProjectileEngine Projectiles { get; init; }
	public required RoomEarthquake Earthquake { get; init; }
	public required MotherBrainEncounter MotherBrainEncounter { get; init; }
	public required IMotherBrainRoomActors RoomActors { get; init; }
	public required MotherBrainProjectiles ProjectileAttacks { get; init; }
	public required MotherBrainEncounterAccess Access { get; init; }
	public required EnemyPresentation Presentation { get; init; }
	public required EnemyPlaces Places { get; init; }
}
