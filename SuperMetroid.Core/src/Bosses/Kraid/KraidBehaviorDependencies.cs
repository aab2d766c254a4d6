/*
 * Bundles the subsystems Kraid's behavior draws on into one record. Every property is required and
 * init-only, so an object initializer must supply each one, and none can be reassigned afterwards.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// Disjoint dependency groups for Kraid's present-day agents —
/// one subsystem behind one property.
/// </summary>
internal sealed partial record KraidBehaviorDependencies
{
	public required EnemyPassEvents PassEvents { get; init; }
	public required EnemyRoomBinding Room { get; init; }
	public required EnemyProjectileEngine Projectiles { get; init; }
	public required RoomEarthquake Earthquake { get; init; }
	public required BossPresentation Presentation { get; init; }
	public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
	public required RoomCameraDistance CameraDistance { get; init; }
	public required EnemyPartOffers PartOffers { get; init; }
	public required EnemyPlaces Places { get; init; }
	/// <summary>
	/// From here on the property types carry Kraid's name, unlike the general enemy, room and
	/// effects groups above.
	/// </summary>
	public required KraidEncounterAccess Access { get; init; }
	public required KraidProjectiles KraidProjectiles { get; init; }
	public required KraidCombat Combat { get; init; }
}
