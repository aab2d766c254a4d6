using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The collaborator bundle a <see cref="PhantoonBehavior"/> is wired with. It
/// groups the engine's shared services &#8212; the room binding, the projectile
/// engine, presentation, death handling, and so on &#8212; so the behavior needs only a
/// single dependency rather than an argument list the length of the engine
/// itself.
/// </summary>
[StateGraph]
internal sealed partial record PhantoonBehaviorDependencies
{
	/// <summary>
	/// Every member is required, so an initializer that omits any of these twelve won't compile.
	/// Init-only setters fix the bundle after construction; a with expression copies it with
	/// changes instead.
	/// </summary>
	public required EnemyRoomBinding Room { get; init; }
	public required EnemyProjectileEngine Projectiles { get; init; }
	public required EnemyAudioQueue Audio { get; init; }
	public required EnemyPresentation Presentation { get; init; }
	public required EnemyFrameContext FrameContext { get; init; }
	public required PhantoonCombat Combat { get; init; }
	public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
	public required BossArtworkBinding BossArtwork { get; init; }
	public required EnemyPassEvents PassEvents { get; init; }
	public required RoomBossEncounters Encounters { get; init; }
	public required EnemyPlaces Places { get; init; }
	public required EnemyPartOffers PartOffers { get; init; }
}
