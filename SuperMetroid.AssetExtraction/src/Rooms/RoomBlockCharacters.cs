using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The characters each block of a set reads, as runs that are in order
/// and do not overlap.
/// </summary>
public sealed partial class RoomBlockCharacters : IStateGraphNode
{
	/// <summary>The set the rows belong to, for messages.</summary>
	public RoomBlockSet Set { get; }

	private readonly ImmutableArray<RoomBlockCharacterRun>[] blocks;

	public RoomBlockCharacters(
		RoomBlockSet set,
		IEnumerable<IEnumerable<RoomBlockCharacterRun>> blocks)
	{
		Set = set;
		// Each block's runs are copied into an immutable array, so later changes to the caller's
		// sequences do not reach this object.
		this.blocks = Ensure.NotNull(blocks, nameof(blocks)).Select(
			static runs => ImmutableArray.CreateRange(Ensure.NotNull(runs, nameof(runs)))).ToArray();
		if (this.blocks.Length == 0)
			throw new InvalidDataException($"Block set {set} records no blocks.");
		for (int b = 0; b < this.blocks.Length; b++)
		{
			var runs = this.blocks[b];
			if (runs.IsEmpty) throw new InvalidDataException($"Block {b} of {set} reads no characters.");
			for (int i = 0; i < runs.Length; i++)
			{
				// An empty run records no range at all.
				if (runs[i].FirstCharacter < 0 || runs[i].CharacterCount <= 0)
					throw new InvalidDataException($"Block {b} of {set} reads an empty run or one before the first character.");
				// Runs may touch but not overlap: a run at 0 of 4 characters may be followed by
				// one at 4, but not by one at 3.
				if (i > 0 && runs[i].FirstCharacter < runs[i - 1].FirstCharacter + runs[i - 1].CharacterCount)
					throw new InvalidDataException($"Block {b} of {set} reads runs out of order or overlapping.");
			}
		}
	}

	/// <summary>How many blocks the set has.</summary>
	public int Count => blocks.Length;

	/// <summary>The runs the block reads its characters from.</summary>
	public ImmutableArray<RoomBlockCharacterRun> RunsOf(int block)
	{
		// The unsigned compare also rejects a negative block, which wraps to a value above any
		// length.
		if ((uint)block >= (uint)blocks.Length)
			throw new InvalidDataException($"Block {block} is not among the {blocks.Length} blocks of {Set}.");
		return blocks[block];
	}
}
