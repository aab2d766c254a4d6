namespace SuperMetroid.Core.Compatibility;

/// <summary>A shot hitting blocks that continue one another damages the whole of them at once: the first block stands for the rest, each linked past the last, and it strikes once the scan reaches it again.</summary>
public static partial class ContinuedBlocks
{
	/// <summary>Reads what stands for the block at <paramref name="cell"/>: asked of every cell along the chain of those that continue the first, at most the room's blocks in number. The cell continues nothing when the first asking already stands for something.</summary>
	public static TWhole? StoodFor<TCell, TWhole>(TCell cell, int roomBlocks, Func<TCell, TWhole?> whole, Func<TCell, bool> standsForNothing, Func<TCell, TCell> linked)
		where TCell : struct where TWhole : struct
	{
		Ensure.NotNull(whole, nameof(whole));
		Ensure.NotNull(standsForNothing, nameof(standsForNothing));
		Ensure.NotNull(linked, nameof(linked));
		// The walk is capped at roomBlocks steps, so a cycle of links ends in the exception
		// instead of looping forever. A roomBlocks below 1 throws.
		for (int remaining = Ensure.BetweenInclusive(1, int.MaxValue, roomBlocks, nameof(roomBlocks)); remaining > 0; remaining--)
		{
			// Checked before standsForNothing, so a cell that stands for something is returned
			// even if it would also stand for nothing.
			if (whole(cell) is TWhole stood) return stood;
			if (standsForNothing(cell)) return null;
			cell = linked(cell);
		}
		// By now cell is the last cell visited, not the one the chain started from.
		throw new InvalidDataException($"A chain of continuing cells starting at {cell} never reaches the block it stands for.");
	}
}
