/*
 * Bundles the fourteen services a Mother Brain behavior draws on into one record that also serves
 * as an IStateGraphNode, so callers hand over a single object instead of many references.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial record MotherBrainBehaviorDependencies : IStateGraphNode
{
	/// <summary>
	/// Every property is required and init-only, so the compiler rejects any construction that
	/// leaves one unset, and none can be reassigned afterward.
	/// </summary>
	public required EnemyPassEvents PassEvents { get; init; }
	public required IEnemyLifecycle Lifecycle { get; init; }
	public required EnemyPlaces Places { get; init; }
	public required EnemyRoomBinding Room { get; init; }
	public required EnemyProjectileEngine Projectiles { get; init; }
	public required RoomEarthquake Earthquake { get; init; }
	public required EnemyAudioQueue Audio { get; init; }
	public required BossPresentation Presentation { get; init; }
	public required EnemyFrameContext FrameContext { get; init; }
	public required EnemyCollision Collision { get; init; }
	public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
	public required MotherBrainEncounter MotherBrainEncounter { get; init; }
	public required IMotherBrainRoomActors RoomActors { get; init; }
	public required EnemyPartOffers PartOffers { get; init; }
}
