using SuperMetroid.AssetExtraction.Rooms.Artwork;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Crocomire;

/////<summary>Crocomire's Initial skeleton, a fixed three-kilobyte source behind a six-chunk VRAM upload.</summary>
[StateGraph]
public sealed partial class CrocomireSkeletonArtwork
{
	private readonly RoomCharacterAtlas atlas;

	/// <summary>
	/// Private, so every instance comes from Load and has already passed the byte-length check.
	/// </summary>
	private CrocomireSkeletonArtwork(RoomCharacterAtlas atlas) => this.atlas = atlas;

	///<summary>Takes skeleton tiles whose bytes must hold exactly the six upload chunks.</summary>
	public static CrocomireSkeletonArtwork Load(RoomCharacterAtlas characters)
	{
		Ensure.NotNull(characters, nameof(characters));
		// Six chunks of 512 bytes make 3072 bytes; any other length is rejected here, so later
		// Chunk slices never run past the end.
		if (characters.Characters.Length != CrocomireSkeletonCharacterDefinitions.TotalByteCount)
			throw new InvalidDataException($"Crocomire skeleton holds {characters.Characters.Length} bytes; expected {CrocomireSkeletonCharacterDefinitions.TotalByteCount}.");
		return new CrocomireSkeletonArtwork(characters);
	}

	internal static int RequireChunk(int index)
	{
		// The unsigned cast turns a negative index into a huge value, so one comparison rejects
		// both below 0 and above 5.
		if ((uint)index >= CrocomireSkeletonCharacterDefinitions.ChunkCount)
			throw new InvalidDataException($"Crocomire skeleton upload index {index} names no chunk of its sequence.");
		return index;
	}

	/// <summary>
	/// Chunk i starts at i × 512; chunk 5 covers bytes 2560 to 3071.
	/// </summary>
	internal ReadOnlyMemory<byte> Chunk(int index)
		=> atlas.Characters.Slice(RequireChunk(index) * CrocomireSkeletonCharacterDefinitions.ChunkByteCount, CrocomireSkeletonCharacterDefinitions.ChunkByteCount);
}

///<summary>The six chunks Crocomire's Initial skeleton tiles hold, and their image's file name.</summary>
internal static partial class CrocomireSkeletonCharacterDefinitions
{
	internal const int ChunkCount = 6;
	internal const int ChunkByteCount = 512;
	internal const int TotalByteCount = ChunkCount * ChunkByteCount;
	internal const string FileName = "crocomire-skeleton-tiles.png";
}
