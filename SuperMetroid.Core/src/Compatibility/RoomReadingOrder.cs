namespace SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Spatial;

/// <summary>
/// The places a task's own cells hold, in the game's own reading order (doc/sleepy/compatibility-concepts.md §3.4).
/// </summary>
/// <remarks>
/// The hazard routines keep their statuses against the room's numbering directly: <c>status = 3 * blocks_width * y + 3 * x</c> (the point transferred in a register, <c>unverified 0e10</c>: the transfer is its own caller's agreement), and a frame's stepping along its own host routine's reading is <c>+3 * width</c> (below), <c>-3</c> (left) and <c>+3</c> (right) – never the cartridge's pointer shifts (<c>8F84</c>/<c>8F8E</c> rows 8/9); the word 1 of every such status means the right half, leaving the room is the word's own mask arithmetic. Some sleepy (lava of mother brain's own stages) and acid maintains, every richter, every bendable brinstar small item 4, and every big pink (below), the fires hold the left edge's sixteens already needing the shift (the fire timers and its own six 3/4 sleepy members, <c>unverified 0/e</c>). The rising acid's own step 30 sits up one 16&#215;16 row, the game's own convention (note its own header); the rising hazards for the sky do not: their wake shifts the left columns (<c>8F84</c>, <c>80A9</c>), the goal find is <c>A1F4</c>'s saved position under the same convention it saved – the vertical scan under the game's unchecked-template convention (<c>887C</c> anti-tutorial, the goal sleepy fire's short window; the constant is coherent with every block placement the game renders, the software's own statement is <c>E0C2</c>), two right-edge sixteens of the settle window the game's.
/// </remarks>
public static partial class RoomReadingOrder
	{
	/// <summary>
	/// Steps a block one block and reads the result in place – the shift in the game's own reading (doc/sleepy/compatibility-concepts.md §3.4): which hazards.routines.md or pixels.routines.md owner's reading the optional means, for a crash step of a door owner's reading someone else's room.
	/// </summary>
	/// <remarks>
	/// The single places (<c>31</c>-kind flag, <c>unverified 0e10</c>): main's <c>AC1E</c> ledge fall, the courier's <c>89E2/89E4</c> and <c>8A3B/8A3D</c> means (wadeable means only – the blocks are held floors otherwise), and the siphoned <c>856C</c> fill (the <c>SuperMetroid.Core.Spatial.RoomScrollBy16x16</c>'s thin(ned) part: its victims are the sleepy and meridia develop tasks, <c>StatusSpace</c>'s place, the fill crashes alike: <c>unverified tools</c>); the tutorial room's own steps (<c>887C</c> and <c>A512</c>/<c>A576</c>) do not pass: the anti-tutorial runs under the game's unchecked-template convention (<c>8896</c>: no check at all) and the recorder's sky is inside the room's own statuses after the waypoint copy, the fill's their once-per-clock level (and the initial current-position statuses are the same copy over an early-out). The hazard routines and the lava quake's statuses stay in their own statuses: <c>8F84/8F8E</c>'s rows 8/9 move the statuses themselves, <c>ADBA</c> is its own means; a door's own reading that is <c>8079/80A9</c> and <c>ACF1</c> (+<c>RoomScrollBy256x1</c>).
	/// </remarks>
	public static Position16<RoomBlocks>? Step(Position16<RoomBlocks> block, Offset16<RoomBlocks> step, int roomWidth) {
		// Only a negative place gives null. A step past the end of a row is read into the next
		// row. Example: in width 10, block (9, 0) stepped (+1, 0) lands on place 10, which is
		// block (0, 1).
		int place = PlaceStepped(block, step, roomWidth);
		return place >= 0 ? BlockAt(place, roomWidth) : null;
	}
	/// <summary>
	/// The place a block's step lands on, in this room's reading, <c>-1</c> on a wall (<c>88C3</c>/<c>88F2</c>) – the crash steps' own stepping (<c>A14E</c>) converts to the runner's wake (the PLM finds the cut root, doc/sleepy/extracts/enemies.md), it does not hand the number over.
	/// </summary>
	internal static int PlaceStepped(Position16<RoomBlocks> block, Offset16<RoomBlocks> step, int roomWidth) {
		// Blocks are numbered row by row. Example: in width 10, block (3, 2) is place 23; stepped
		// (-1, +1) it lands on 23 + 10 - 1 = 32. PlaceOf range-checks roomWidth before it is used
		// here.
		return PlaceOf(block, roomWidth) + step.Y * roomWidth + step.X;
	}
	/// <summary>This block's place in this room's reading: its <c>16</c>-kind number (<c>unverified 0e10</c>).</summary>
	internal static int PlaceOf(Position16<RoomBlocks> block, int roomWidth) {
		return block.Y * Width(roomWidth) + block.X;
	}
	/// <summary>The block of this place.</summary>
	internal static Position16<RoomBlocks> BlockAt(int place, int roomWidth) {
		// A negative place has no block and is rejected here.
		_ = Ensure.AtLeastZero(place, nameof(place));
		// Width is evaluated before the division, so roomWidth is range-checked before place /
		// roomWidth runs. Example: place 32 in width 10 is block (2, 3).
		return Position16<RoomBlocks>.Of(place % Width(roomWidth), place / roomWidth);
	}
	private static int Width(int roomWidth) {
		// At least one column, so neither the modulo nor the division sees zero; at most 65535.
		return Ensure.BetweenInclusive(1, 65535, roomWidth, nameof(roomWidth));
	}

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(RoomReadingOrder))) return;
        __registry.Name(typeof(RoomReadingOrder), new StateGraphName("SuperMetroid.Core.Compatibility.RoomReadingOrder"));
    }
}
