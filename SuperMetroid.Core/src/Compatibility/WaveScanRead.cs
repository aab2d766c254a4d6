namespace SuperMetroid.Core.Compatibility
{
	using global::SuperMetroid.Core.Spatial;

	/// <summary>A read position in a room's block scan, counted in half blocks.</summary>
	/// <param name="Block">The block, in reading order, the read falls on.</param>
	/// <param name="StraddlesNext">True when the read falls halfway between that block and the next.</param>
	public readonly partial record struct WaveScanRead(int Block, bool StraddlesNext)
	{
		/// <summary>
		/// A block is two half-block places, and the scan's places wrap at 65536, so an odd place
		/// straddles two blocks.
		/// </summary>
		private const int HalvesPerBlock = 2,
			HalfPlaces = 65536;

		/// <summary>The read reached from <paramref name="start"/> after <paramref name="step"/> steps of a row each, in a room <paramref name="roomWidth"/> blocks across, wrapping within the scan's half-block places.</summary>
		public static WaveScanRead At(Position16<RoomBlocks> start, int roomWidth, int step)
		{
			Ensure.AtLeastZero(roomWidth, "roomWidth");
			Ensure.AtLeastZero(step, "step");
			// Starts at the reading-order place of the start block, doubled. For example, (3, 2)
			// in a room 16 wide gives (2 * 16 + 3) * 2 = 70.
			var halves = WithinPlaces((BlockScanCycle.Within(start.Y) * BlockScanCycle.Within(roomWidth) + start.X)
				* HalvesPerBlock);
			for (var read = 0; read < step; read++)
			{
				var blockStep = halves + roomWidth;
				// A row is two adds of the width, and a carry out of the first is added into the
				// second. For example, 65530 with width 16 gives 65546, which carries to 27: block
				// 13, straddling.
				halves = WithinPlaces(blockStep + roomWidth + (blockStep >= HalfPlaces ? 1 : 0));
			}

			return new(halves / HalvesPerBlock, halves % HalvesPerBlock != 0);
		}

		/// <summary>This read's block position in a room <paramref name="roomWidth"/> blocks across, in reading order.</summary>
		public Position16<RoomBlocks> BlockIn(int roomWidth) => RoomReadingOrder.BlockAt(Block, roomWidth);

		private static int WithinPlaces(int halves) => halves % HalfPlaces;
	}
}
