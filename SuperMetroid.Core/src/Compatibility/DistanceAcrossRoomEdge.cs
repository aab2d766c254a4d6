using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// Wrapping distances along one axis of a room's border.
	/// </summary>
	/// <remarks>
	/// A room's coordinates run 0000-FFFF out of 0-65535, but one room's
	/// positions are only ever 0000-0C00 apart, so a measurement along its own
	/// axis is taken in blocks either side of zero, wrapping round the end.
	/// The block rewrite's extent test (7FAC6) and its step onward (7F98C)
	/// both measure this way.
	/// </remarks>
	public static partial class DistanceAcrossRoomEdge
	{
		/// <summary>
		/// How far <paramref name="to"/> lies before <paramref name="from"/>,
		/// wrapping, 0-$8000 (83F3A's subtraction, and 7FAC8's carried chain).
		/// </summary>
		/// <remarks>
		/// Along the Y axis it is the pixels of that difference, the game's own
		/// wrapped 16-bit subtraction. Along the X axis it is the game's
		/// positions, in blocks, which run 0000-0100 within a room and wrap
		/// through FFFF past zero — read as the speed would be, from 0000
		/// stepping into FFFF and on toward 8000, so two either side of zero
		/// may measure as nearly 8000 apart where 7FBD takes them for being
		/// behind one another.
		/// </remarks>
		public static int Apart(int to, int from) => CoordinateAxis.Difference(to, from);

		/// <summary>
		/// The distance between two positions, whichever way they lie from
		/// one another (7F98C's measure).
		/// </summary>
		public static int Between(int to, int from) => CoordinateAxis.Distance(to, from);

		/// <summary>
		/// Whether a position lies on the far side of another as a room writes
		/// along it, 0000-0100 from FFFF as 0000 (7FA87's behind test).
		/// </summary>
		public static bool LiesBefore(int place, int reference) => CoordinateAxis.Precedes(place, reference);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(DistanceAcrossRoomEdge)))
			{
				return;
			}

			// Only the name is registered. Every member forwards to CoordinateAxis, and this class
			// keeps nothing of its own to save.
			__registry.Name(typeof(DistanceAcrossRoomEdge), new StateGraphName("SuperMetroid.Core.Compatibility.DistanceAcrossRoomEdge", []));
		}
	}
}
