using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.World;

/// <summary>
/// Deliverables to live RoomSimulation world enemies (vanilla $A0000A handleEnemiesStandard).
/// </summary>
internal sealed partial record RoomEnemySpeciesDependencies : IStateGraphNode
	{
	/// <summary>
	/// Every member is required, so an initializer that leaves any of them unset does not compile.
	/// Properties are init-only, so the set is fixed once built; a with-expression copies every
	/// member and replaces only the ones it names.
	/// </summary>
	public required EnemySession Session { get; init; }
	public required EnemyRoomBinding Room { get; init; }
	public required EnemyPlaces Places { get; init; }
	public required EnemyCommonParticipation Common { get; init; }
	public required EnemyLifecycle Lifecycle { get; init; }
	public required SuperMetroid.Core.Enemies.EnemyAudioQueue Audio { get; init; }
	public required Enemies.Projectiles.EnemyProjectileEngine Projectiles { get; init; }
	public required Enemies.EffectActors.RoomEffectActors EffectActors { get; init; }
	public required EnemyCollision Collision { get; init; }
	public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
	public required EnemyTerrain Terrain { get; init; }
	public required Fx.RoomEarthquake Earthquake { get; init; }
	public required Enemies.EnemyPassEvents PassEvents { get; init; }
	public required EnemyFrameContext FrameContext { get; init; }
	public required Enemies.EnemyPresentation Presentation { get; init; }
	public required Bosses.BossPresentation BossPresentation { get; init; }
	public required Bosses.Artwork.BossArtworkBinding BossArtworkBinding { get; init; }
	public required Bosses.RoomBossEncounters BossEncounters { get; init; }
	public required EnemyRoomStatus RoomStatus { get; init; }
	public required EnemyRoomFx RoomFx { get; init; }
	public required SamusScrollCap ScrollCap { get; init; }

	/// <summary>Shared room distance host (L1, walls, elevators); BG paint uses Scrolling.ScrollDistance.</summary>
	public required RoomCameraDistance CameraDistance { get; init; }

	/// <summary>Same-room camera floor glue between ladder and kid advance.</summary>
	public required RoomCameraFloor CameraFloor { get; init; }
	public required SuperMetroid.Core.Compatibility.PuyoCeilingTurnFromLastDraw PuyoCeilingTurn { get; init; }

	/// <summary>End-of-room ordinal + far-side wait (doorAndEventHandling seam).</summary>
	public required DoorPassage DoorPassage { get; init; }
	public required RoomEnemyScenery Scenery { get; init; }
	/// <summary>
	/// Bull and Beetom inheritance are typed by their own state, so the two species can never be
	/// handed the same instance.
	/// </summary>
	public required Compatibility.PlaceInheritance<Enemies.Bull.BullEnemyState> BullInheritance { get; init; }

	/// <summary>Beetom RM init inheritance (tick already in engine).</summary>
	public required Compatibility.PlaceInheritance<Enemies.Beetom.BeetomEnemyState> BeetomInheritance { get; init; }
	public required Compatibility.SharedFadeStepCount FadeStepCount { get; init; }

	/// <summary>$A446 etOrbitCrocomireSpikes static boost (120 XP, LAND_XP) — world hooks pool + engine ReadDraw.</summary>
	public required Compatibility.UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }
	public required Compatibility.YardKickTrackingDistance YardKickDistance { get; init; }

	/// <summary>$F7AE/$F858 falling-spark y++ gated on collision floor term ($9333 / $E36F).</summary>
	public required Compatibility.FallingSparkFloorProbe FallingSparkFloorProbe { get; init; }
	}
