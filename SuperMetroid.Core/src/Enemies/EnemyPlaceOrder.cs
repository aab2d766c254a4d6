using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies;

internal static partial class EnemyPlaceOrder {
	/// <summary>
	/// The number of enemy slots in a room. EnemyPlaces creates exactly this many, and EnemyCount
	/// is kept between 0 and this value.
	/// </summary>
	public const int Capacity = 32;

	/// <summary>
	/// The first unoccupied place in the order the game finds one in.
	/// </summary>
internal static RoomEnemyPlace FirstFree(IReadOnlyList<RoomEnemyPlace> places) {
		Ensure.NotNull( places, nameof( places ) );
		foreach ( var place in places ) {
			if ( place.IsFree ) {
				return place;
			}
		}
		// Null when every place is occupied, so callers have to handle a full room.
		return null;
	}

	/// <summary>
/// The places in the opposite of update order, from the last to the first.
/// </summary>
	internal static IEnumerable<RoomEnemyPlace> InBlastOrder( IReadOnlyList<RoomEnemyPlace> places ) {
		Ensure.NotNull( places, nameof( places ) );
		// Runs from the last index down to 0. An empty list yields nothing.
		for ( int ordinal = places.Count - 1; ordinal >= 0; ordinal-- ) {
			yield return places[ordinal];
		}
	}
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceOrder))) {
return;
}
__registry.Name(typeof(global::SuperMetroid.Core.Enemies.EnemyPlaceOrder), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPlaceOrder", global::System.Array.Empty<global::System.Type>()));
}
}
