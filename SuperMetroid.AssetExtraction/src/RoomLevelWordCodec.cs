using System;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// Decodes the two-byte room level data word — the block number ($000-$3FF)
/// plus the two mirroring bits — and the collision type nibble, which lives
/// in bits 12-15 of that same word.
/// </summary>
public static partial class RoomLevelWordCodec
{
    // The block number proper.
    private const int BlockMask = 0x3FF;
    /// <summary>
    /// 1024 block numbers, $000-$3FF, held in the ten bits below the mirroring bits.
    /// </summary>
    internal const int BlockNumbers = BlockMask + 1;
    // The block number that names Nothing; also the mask for a word's low
    // stored byte.
    private const int NothingBlockNumber = 0xFF;
    /// <summary>
    /// Bits 10 and 11 mirror the block. Bits 12-15 hold the collision nibble. Decode uses that
    /// nibble directly as an index into KindsByNibble, so the enum's values, in ascending order,
    /// stand for nibbles 0-15.
    /// </summary>
    internal const int HorizontalBit = 0x400;
    /// <summary>
    /// Example: word $8C12 has both mirroring bits ($0C00), collision nibble 8 and block number
    /// $012.
    /// </summary>
    internal const int VerticalBit = 0x800;
    // The collision nibble rides above the block number and mirroring bits.
    internal const int CollisionShift = 12;
    // Each stored half is one byte of the word.
    private const int HalfBits = 8;
    /// <summary>
    /// The 256 values a stored byte can take.
    /// </summary>
    internal const int HalfValues = 1 << HalfBits;

    // Index is the raw four-bit nibble value; fixed, caller-independent.
    internal static ImmutableArray<RoomCollisionType> KindsByNibble { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(
            (RoomCollisionType[])Enum.GetValues(typeof(RoomCollisionType)));

    /// <summary>
    /// Decodes one two-byte room level data word: the appearance from the
    /// block number and mirroring bits, and the collision type from the
    /// high nibble.
    /// </summary>
    public static RoomTerrainBlock Decode(ushort word) =>
        new(DecodeAppearance(word), KindsByNibble[word >> CollisionShift]);

    /// <summary>
    /// The word's two stored bytes: the low eight bits, and the high eight
    /// bits holding the rest of the block number, the mirroring bits and the
    /// collision nibble.
    /// </summary>
    internal static int FirstStoredHalf(ushort word) => word & NothingBlockNumber;
    /// <summary>
    /// A ushort shifted down eight bits always gives 0-255. For $8C12 the two halves are $12 and
    /// $8C.
    /// </summary>
    internal static int SecondStoredHalf(ushort word) => word >> HalfBits;

    /// <summary>
    /// Joins the two stored bytes back into the word.
    /// </summary>
    internal static ushort OfStoredHalves(int firstHalf, int secondHalf) =>
        checked((ushort)(
            Ensure.BetweenInclusive(0, NothingBlockNumber, firstHalf, nameof(firstHalf)) |
            (Ensure.BetweenInclusive(0, NothingBlockNumber, secondHalf, nameof(secondHalf)) << HalfBits)));

    /// <summary>
    /// The appearance a word names, from its block number and mirroring bits
    /// through <see cref="AppearanceOf"/>.
    /// </summary>
    public static RoomBlockAppearance DecodeAppearance(ushort word) =>
        AppearanceOf(
            word & BlockMask,
            ((word & HorizontalBit) != 0 ? BlockMirroring.Horizontal : BlockMirroring.None) |
            ((word & VerticalBit) != 0 ? BlockMirroring.Vertical : BlockMirroring.None));

    /// <summary>
    /// The appearance a block number names, with the given mirroring.
    /// Block 255 is Nothing; every other number names that block.
    /// </summary>
    public static RoomBlockAppearance AppearanceOf(int blockNumber, BlockMirroring mirroring)
    {
        // Only $000-$3FF is a block number. A word masked with BlockMask always falls inside that
        // range.
        Ensure.BetweenInclusive(0, BlockMask, blockNumber, nameof(blockNumber));
        // Nothing keeps the mirroring it was given, so the mirroring bits on a block-255 word
        // survive decoding.
        return blockNumber == NothingBlockNumber
            ? RoomBlockAppearance.Nothing.WithMirroring(mirroring)
            : RoomBlockAppearance.Of(blockNumber, mirroring);
    }

    /// <summary>
    /// The block number for an appearance — Nothing's 255, 0 for the
    /// out-of-room block, a paired collectible's pair block number, or the
    /// block number itself.
    /// </summary>
    public static int BlockNumberOf(RoomBlockAppearance appearance) => appearance.Shows switch
    {
        RoomBlockShown.Nothing => NothingBlockNumber,
        RoomBlockShown.BeyondRoom => 0,
        RoomBlockShown.CollectiblePairBlock => Rooms.CollectiblePairBlockNumbers.Of(appearance.PairBlock),
        RoomBlockShown.Block => Ensure.BetweenInclusive(0, BlockMask, appearance.Block, nameof(appearance.Block)),
        var unknown => throw new InvalidOperationException($"Undefined shown kind {unknown}."),
    };

    /// <summary>
    /// The terrain as stored: a paired collectible becomes the appearance its
    /// block number names; every other terrain is returned as it is.
    /// </summary>
    internal static RoomTerrainBlock AsStored(RoomTerrainBlock terrain) =>
        terrain.Appearance.Shows == RoomBlockShown.CollectiblePairBlock
            ? new RoomTerrainBlock(AppearanceOf(BlockNumberOf(terrain.Appearance), terrain.Appearance.Mirroring), terrain.Collision)
            : terrain;
}
