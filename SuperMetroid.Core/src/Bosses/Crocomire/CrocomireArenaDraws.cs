/*
 * Builds the draw family for arena mutations and one terrain change per mutation. Both read the
 * shape table in CrocomireArenaObjectDrawDefinitions, so adding a shape there adds a drawable
 * frame and a change.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal static partial class CrocomireArenaDraws
{
	internal static RoomObjectDrawFamily<CrocomireArenaMutation> Family { get; } =
		new(
			"Crocomire arena",
			(CrocomireArenaMutation frame) => RoomObjectDrawFamily<CrocomireArenaMutation>.Defined(CrocomireArenaObjectDrawDefinitions.Shapes, frame)
		);
	/// <summary>
	/// Declared after Family on purpose: static initializers run in textual order, and Changes
	/// reads Family while it is built.
	/// </summary>
	internal static IReadOnlyDictionary<CrocomireArenaMutation, TerrainChange> Changes { get; } =
		CrocomireArenaObjectDrawDefinitions.Shapes.Keys.ToDictionary(
			mutation => mutation,
			mutation => TerrainChange.DrawnOnce(Family.Of(mutation))
		);
}
