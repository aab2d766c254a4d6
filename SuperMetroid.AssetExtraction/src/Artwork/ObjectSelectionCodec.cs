using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Reads the object-selection register (OBSEL): bits 0-2 name the characters' base in 8K-word
/// steps, bits 3-4 the gap before the second name table less one in 4K-word steps, and bits 5-7
/// the pair of object sizes.
/// </summary>
public static partial class ObjectSelectionCodec
{
    /// <summary>The object selection gameplay runs with: 8x8 and 16x16 objects, characters at $6000.</summary>
    public const byte Gameplay = 3;

    /// <summary>The small and large object sizes of each size selection, 0 to 7.</summary>
    private static readonly (int Small, int SmallHigh, int Large, int LargeHigh)[] SizeTable =
    [
        (8, 8, 16, 16), (8, 8, 32, 32), (8, 8, 64, 64), (16, 16, 32, 32),
        (16, 16, 64, 64), (32, 32, 64, 64), (16, 32, 32, 64), (16, 32, 32, 32),
    ];

    /// <summary>The object sizes gameplay draws with.</summary>
    public static ScreenObjectSizes GameplaySizes { get; } = Sizes(Gameplay);

    /// <summary>The small and large object sizes <paramref name="objectSelection"/> names.</summary>
    public static ScreenObjectSizes Sizes(int objectSelection)
    {
        var (small, smallHigh, large, largeHigh) = SizeTable[checked((byte)objectSelection) >> 5];
        return new(new Extent16<ScreenPixels>(small, smallHigh), new Extent16<ScreenPixels>(large, largeHigh));
    }

    /// <summary>The name tables' base and gap, in words; 3 gives base $6000 and gap $1000.</summary>
    public static ObjectCharacterPlacement CharacterPlacement(int objectSelection)
    {
        int value = checked((byte)objectSelection);
        return new((value & 7) << 13, ((value >> 3 & 3) + 1) << 12);
    }
}
