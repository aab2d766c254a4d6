/*
 * Fills the room's enemy slots from one population definition. For each placement, it reads the
 * enemy's definition and binds the species. It then lets the lifecycle initialize the matching
 * slot and set the enemy up, and records any boss in the room status. Only a placed population
 * then sets the room's death quota and the slot count. The room binding, status, slots and
 * lifecycle are shared references handed in at construction and written to the state graph as
 * such.
 */
using System.IO;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Loads one room-set population as a core operation.
/// </summary>
internal sealed partial class EnemyPopulationLoader : IStateGraphNode {
	internal EnemyPopulationLoader(
		EnemyRoomBinding room,
		EnemyRoomStatus roomStatus,
		EnemyPlaces places,
		IEnemyLifecycle lifecycle ) {
		_room       = room;
		_roomStatus = roomStatus;
		_places     = places;
		_lifecycle  = lifecycle;
	}

	readonly EnemyRoomBinding _room;
	readonly EnemyRoomStatus  _roomStatus;
	readonly EnemyPlaces      _places;
	readonly IEnemyLifecycle  _lifecycle;

	/// <summary>
	/// How many enemies the room still has to kill before something opens.
	/// </summary>
	public int DeathQuota {
		// Both the read and the write go straight to the room binding's session, so the value
		// belongs to the session, not this loader.
		get => _room.Session.DeathQuota;
		private set => _room.Session.DeathQuota = value;
	}

	/// <summary>
	/// An empty population sets up nothing; a placed one still sets the quota and a count of 0.
	/// </summary>
	internal void LoadPopulation(
		EnemySpeciesRegistry species,
		IRoomEnemyDefinitionSource definitions,
		RoomEnemyPopulationDefinition populationDefinition,
		EnemyPopulationSurroundings surroundings ) {
		// Placements are read as a span; their count bounds the loop and becomes the slot count
		// for a placed set.
		var loadedEnemies = populationDefinition.Placements.Span;
		for ( int ordinal = 0; ordinal < loadedEnemies.Length; ordinal++ ) {
			var authoredEnemy = loadedEnemies[ordinal];
			var enemyId = authoredEnemy.DefinitionId;
			// Checked before any work on the placement, so 32 placements load fully, but a 33rd
			// throws with slots 0 to 31 already set up.
			if ( ordinal == EnemyPlaceOrder.Capacity ) {
				throw new InvalidDataException( "Enemy population " + populationDefinition.Name + " has more placements than a room holds enemies." );
			}
			var loadedDefinition = definitions.ReadEnemyDefinition( enemyId );
			var spawn = species.Bind( authoredEnemy );
			// Placement i goes into slot i in update order, not into the first free slot.
			var place = _places.InUpdateOrder[ordinal];
			var occupant = _lifecycle.InitializePlaceFromDefinition(
				place,
				spawn,
				loadedDefinition );
			// A later placement with a boss replaces one set by an earlier placement.
			if ( loadedDefinition.Boss is { } boss ) {
				_roomStatus.Boss = boss;
			}
			// Runs after InitializePlaceFromDefinition, on the occupant that call returned.
			_lifecycle.SetUpEnemy( occupant, spawn, surroundings );
			// Animated enemies start at the PointAtOrigin frame; others get no frame.
			place.Frame = place.Processing.HasAny( EnemyProcessing.Animates )
				? EnemyFrameId.PointAtOrigin
				: null;
		}

		// Any other population type returns here, leaving the quota and count as they were.
		if ( populationDefinition is not PlacedRoomEnemyPopulationDefinition placedSet ) {
			return;
		}
		DeathQuota = placedSet.DeathQuota;
		// Assigned directly rather than through CoverSpawn, so it can go down as well as up. The
		// throw above keeps it at 32 or less.
		_places.EnemyCount = loadedEnemies.Length;
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_0 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPopulationLoader", "_room");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_1 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPopulationLoader", "_roomStatus");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_2 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPopulationLoader", "_places");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_3 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPopulationLoader", "_lifecycle");
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPopulationLoader(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPopulationLoader(__writer);
}

/// <summary>
/// The four fields are written in the same order the restore constructor reads them back.
/// </summary>
private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPopulationLoader(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(4);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_0);
__writer.Write(_room);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_1);
__writer.Write(_roomStatus);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_2);
__writer.Write(_places);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_3);
__writer.Write(_lifecycle);
}

private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPopulationLoader(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_0, _room);
__visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_1, _roomStatus);
__visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_2, _places);
__visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_3, _lifecycle);
}

private void __StateVisit_SuperMetroid_Core_Enemies_EnemyPopulationLoader(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPopulationLoader(__visitor);
}

[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private EnemyPopulationLoader(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
__reader.Created(this);
__reader.Fields(4);
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_0);
_room = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyRoomBinding>();
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_1);
_roomStatus = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyRoomStatus>();
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_2);
_places = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyPlaces>();
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPopulationLoader_3);
_lifecycle = __reader.Read<global::SuperMetroid.Core.Enemies.IEnemyLifecycle>();
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

/// <summary>
/// Begin returning false means the type is already registered. Otherwise this registers the writer,
/// a factory that calls the restore constructor with a default StateGraphRestore, and the visitor.
/// </summary>
internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPopulationLoader))) {
return;
}
__registry.Node<global::SuperMetroid.Core.Enemies.EnemyPopulationLoader>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPopulationLoader", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.EnemyPopulationLoader __value) => {
__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPopulationLoader(__writer);
}, (global::SuperMetroid.Core.IStateGraphReader __reader) => {
return new global::SuperMetroid.Core.Enemies.EnemyPopulationLoader(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
}, (global::SuperMetroid.Core.Enemies.EnemyPopulationLoader __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => {
__value.__StateVisit_SuperMetroid_Core_Enemies_EnemyPopulationLoader(__visitor);
});
}
}
