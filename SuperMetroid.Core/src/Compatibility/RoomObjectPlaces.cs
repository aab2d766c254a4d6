namespace SuperMetroid.Core.Compatibility;


/// <summary>
/// The room object slot's forty places (doc/sleepy/compatibility-concepts.md §3.8, <c>D000</c>/<c>D001</c>, the <c>D023</c> one-byte indices).
/// </summary>
/// <remarks>
/// Where nothing is to be carried the single main (<see cref="RoomMain"/> and its convergences) keeps its value in place, any slot text would overrun rooms of up to fifty nine slots; this is the game's own text otherwise. The names: the <c>$0D30,Y</c>-kind second shot (<c>3A</c>/<c>3B</c>: the Rainbow's blocks; the <c>26 8F97</c>/<c>1B 89D2</c> pair, <c>unverified 0e10</c>), bendable-brinstar small item 3's save cursor and the room's pool (<c>89BF</c>: <c>3C</c>, <c>3D</c>, one cell holding the cursor of the special save rooms, nine otherwise, <c>unverified 0e10</c>), the annulation runner's timer and the skip thresholds and the return trigger (<c>8F9F</c>-kind saves: <c>3E</c>, <c>unverified tools</c>) and its posing word (<c>8F64</c>-kind save: <c>3F</c>, <c>unverified 0e10</c>), the art-hall mother brain hand-over (<c>89B2</c> by <c>9AA9</c>-kind fill: <c>82</c>, <c>unverified 0e10</c>), the zero-amount reserve pick-up's two wigglers and its warp-crumble counter (<c>8FCC</c>-kind saves: <c>85</c>, <c>86</c>, <c>unverified 0e10</c>), the Skree boss's two hand-offs (the boss's own 19:f and 20:m places: <c>87</c>, <c>88</c>, <c>unverified 0e10</c>), zebetites room 1's center deadline (<c>8FFA</c>-kind hand-off, <c>unverified 0e10</c>), big rhombus room 2's piston phase wait (<c>9133</c>-kind boss hand-off: <c>8C</c>, <c>unverified 0e10</c>), Mother Brain 1's pair of countdowns (<c>BEAT</c>, <c>8F97</c>, <c>unverified 0e10</c>), giant Samus's pose cookie (<c>BB95</c> by <c>81B6</c>-kind fill, <c>unverified 0e10</c>), the monster hall's buffer loader index (25:f, <c>2B</c>, <c>unverified 0e10</c>), and the two detonators the pit hand-down walked into <c>$D000</c> (<c>A08C</c>'s own fields: <c>6C</c>/<c>6D</c> timer and hold; read, but the game addresses them absolutely and lands on the wrong cells – <c>unverified tools</c>). The mock-ups (<c>8A36</c>/<c>8A37</c> finishers, <c>898F</c>/<c>8997</c> courier) use no slot; <c>88E5</c>/<c>889E</c> is not a routine.
/// </remarks>
public static partial class RoomObjectPlaces
	{
	/// <summary>The number of places.</summary>
	public const int PlaceCount = 40;
	/// <summary>
	/// The lowest unheld place, the game's own pick (<c>$88ED</c> <c>E88C</c> <c>E8BD</c>): the scan puts the index once free, <c>null</c> where every place is held.
	/// </summary>
	internal static int? FirstFree(Func<int, bool> isHeld) {
		// Checked before any place is tried.
		Ensure.NotNull(isHeld, nameof(isHeld));
		// Places are tried in ascending order and the scan stops at the first unheld one, so
		// isHeld is not called past it. Example: with places 0 and 1 held, the answer is 2, and
		// places 3 to 39 are never asked.
		for(int place = 0; place < PlaceCount; place++) {
			if(!isHeld(place)) return place;
		}
		// When all forty places are held, no place is returned rather than an index past the end.
		return null;
	}

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(RoomObjectPlaces))) return;
        // Registered by name only, because the class holds no state to write.
        __registry.Name(typeof(RoomObjectPlaces), new StateGraphName("SuperMetroid.Core.Compatibility.RoomObjectPlaces"));
    }
}
