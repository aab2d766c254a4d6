/*
 * Holds the room's fixed row of 32 enemy slots and the count of slots the game treats as in use. A
 * free slot is searched for from slot 0 upward. CoverSpawn only ever raises the count to reach a
 * spawned slot, and the setter keeps the count within 0 to 32. Both the slot array and the count
 * go to and from the state graph, the array by reference and the count as a plain number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The enemies in the room in the exact order the game finds a free slot in. Every spawn claims the first slot
/// left free, regardless of which slot it would naturally fall into.
/// </summary>
internal sealed partial class EnemyPlaces : IStateGraphNode {
	internal EnemyPlaces() {
		// Each slot gets its ordinal 0 to 31 and its own empty leftovers holder.
		_places = Enumerable.Range( 0, EnemyPlaceOrder.Capacity )
			.Select( ordinal => new RoomEnemyPlace( ordinal, new RemovedEnemyLeftovers<IEnemyEntity>() ) )
			.ToArray();
	}

	/// <summary>
	/// Hands out the backing array itself as a read-only list.
	/// </summary>
	public IReadOnlyList<RoomEnemyPlace> InUpdateOrder => _places;

	readonly RoomEnemyPlace[] _places;
	int _enemyCount;


	/// <summary>
	/// The first unoccupied place in the order the game finds one in.
	/// </summary>
	internal RoomEnemyPlace FindFreePlace() => EnemyPlaceOrder.FirstFree( _places );
public int EnemyCount {
		get => _enemyCount;
		// Checks that the value lies in 0 to 32 inclusive before storing it. The restore
		// constructor also goes through this setter, so a restored count is checked too.
		internal set => _enemyCount = Ensure.BetweenInclusive( 0, EnemyPlaceOrder.Capacity, value, nameof( value ) );
	}

	/// <summary>
	/// Covers a spawn's slot and every earlier slot.
	/// </summary>
	internal void CoverSpawn( RoomEnemyPlace spawned ) {
		// Takes the larger of the two, so the count never drops here. At 3 with PlacesThrough
		// returning 6, it becomes 6; a later spawn returning 2 leaves it at 6.
		EnemyCount = Math.Max(
			EnemyCount,
			EnemyCompositeListing.PlacesThrough( spawned ) );
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPlaces_0 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPlaces", "_places");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyPlaces_1 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyPlaces", "EnemyCount");
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlaces(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaces(__writer);
}

private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyPlaces(global::SuperMetroid.Core.IStateGraphWriter __writer) {
__writer.Fields(2);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPlaces_0);
__writer.Write(_places);
__writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPlaces_1);
__writer.WriteScalar<global::System.Int32>(EnemyCount);
}

/// <summary>
/// Only the array is visited as a child; the count is a plain int with nothing to walk.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaces(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyPlaces_0, _places);
}

private void __StateVisit_SuperMetroid_Core_Enemies_EnemyPlaces(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Enemies_EnemyPlaces(__visitor);
}

[global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
private EnemyPlaces(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
__reader.Created(this);
__reader.Fields(2);
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPlaces_0);
_places = __reader.Read<global::SuperMetroid.Core.Enemies.RoomEnemyPlace[]>();
__reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyPlaces_1);
EnemyCount = __reader.ReadScalar<global::System.Int32>();
}

void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaces))) {
return;
}
__registry.Node<global::SuperMetroid.Core.Enemies.EnemyPlaces>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlaces", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.EnemyPlaces __value) => {
__value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyPlaces(__writer);
}, (global::SuperMetroid.Core.IStateGraphReader __reader) => {
return new global::SuperMetroid.Core.Enemies.EnemyPlaces(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
}, (global::SuperMetroid.Core.Enemies.EnemyPlaces __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => {
__value.__StateVisit_SuperMetroid_Core_Enemies_EnemyPlaces(__visitor);
});
// Also registers the slot array type, matching the RoomEnemyPlace[] read into _places.
__registry.Array<global::SuperMetroid.Core.Enemies.RoomEnemyPlace>();
}
}
