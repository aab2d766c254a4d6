using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// A rule-engine request emitted when the player pulls on a statue site.  It carries the
/// <see cref="RoomObjectSpawnRequest{T}"/> for the hand to reveal and the
/// <see cref="Hand"/> trigger that raised it.
/// </summary>
internal sealed partial record ChozoStatueHandAsked(
	RoomObjectSpawnRequest<ChozoStatueHandObject> Request,
	ChozoStatueHandTrigger Hand) : EnemyPassEvent;

/// <summary>
/// One authored hand a Chozo statue can reveal.  A hand decides what it spawns and
/// which block, if any, it writes into the room.
/// </summary>
public sealed partial class ChozoStatueHandObject : IStateGraphNode
{
	/// <summary>
	/// Human-readable identifier, returned by <see cref="object.ToString"/>.
	/// </summary>
	private readonly string _name;

	/// <summary>
	/// Builds the <see cref="RoomObjectBehaviour"/> the hand spawns.
	/// </summary>
	private readonly Func<ChozoStatueObjectSpawn, RoomObjectBehaviour> _create;

	/// <summary>
	/// Writes the hand's block change into the room collision.  A no-op for hands
	/// that change no terrain.
	/// </summary>
	private readonly Action<ChozoStatueObjectSpawn> _setUp;

	/// <summary>
	/// Builds a hand from its behaviour recipe.
	/// </summary>
	private ChozoStatueHandObject(
		string name,
		Func<ChozoStatueObjectSpawn, RoomObjectBehaviour> create,
		Action<ChozoStatueObjectSpawn> setUp)
	{
		// ToString returns this value unchanged, so the name set here is what logs and debug views
		// show for the hand.
		_name = name;
		// Runs on every Create call, so each call can yield a new behaviour. LowerNorfair's recipe
		// asks the spawning statue for it, while WreckedShip's ignores the spawn and always builds
		// a terrain change.
		_create = create;
		// SetUp invokes this delegate with no null check, so it must never be null; LowerNorfair
		// passes an empty lambda instead, which lets callers run SetUp for every hand without
		// testing whether it changes terrain.
		_setUp = setUp;
	}

	/// <summary>
	/// Builds the <see cref="RoomObjectBehaviour"/> the hand spawns.
	/// </summary>
	internal RoomObjectBehaviour Create(ChozoStatueObjectSpawn spawn) =>
		_create(spawn);

	/// <summary>
	/// Writes the hand's block change into the room collision.  A no-op for hands
	/// that change no terrain.
	/// </summary>
	internal void SetUp(ChozoStatueObjectSpawn spawn) => _setUp(spawn);

	/// <summary>
	/// The hand's name.
	/// </summary>
	public override string ToString() => _name;

	/// <summary>
	/// The hand whose spawned behaviour comes from the statue itself; it writes no block.
	/// </summary>
	public static ChozoStatueHandObject LowerNorfair { get; } = new(
		"LowerNorfair",
		spawn => spawn.Statue.CreateLowerNorfairHand(),
		_ => { });

	/// <summary>
	/// The hand that spawns a terrain change and writes a special block into the room.
	/// </summary>
	public static ChozoStatueHandObject WreckedShip { get; } = new(
		"WreckedShip",
		_ => new TerrainChangeObject(ChozoStatueObjectDefinitions.WreckedShipHand),
		spawn => ChozoStatueObjects.WriteChozoBlock(
			spawn.Level,
			spawn.Block,
			RoomCollisionType.SpecialBlock,
			ChozoStatueRoomDefinitions.WreckedShipHandBehavior));
}

/// <summary>
/// A Chozo statue hand trigger, bound to its statue and the statue's room state.
/// </summary>
internal sealed partial class ChozoStatueHandTrigger(ChozoStatueBehavior statue, ChozoStatueState state)
{
	/// <summary>The attached statue.</summary>
	private readonly ChozoStatueBehavior _statue = Ensure.NotNull(statue);

	/// <summary>The statue's room state.</summary>
	private readonly ChozoStatueState _state = Ensure.NotNull(state);

	/// <summary>The statue's placement slot.</summary>
	internal ChozoStatueSite Site => _state.Site;

	/// <summary>
	/// The spawn requests the attached statue produces when this trigger activates.
	/// </summary>
	internal IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>> Activate() =>
		_statue.ActivateChozoStatueHandTrigger(_state);
}
