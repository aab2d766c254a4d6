/*
 * Stores a signed Y offset from -128 to 127 in one byte.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;

public readonly partial record struct SnesSpritemapYByte(byte Raw)
{
    public const int MinimumOffset = -0x80;
    public const int MaximumOffset = 0x7F;

    public int SignedOffset => (sbyte)this.Raw;

    /// <summary>
    /// The byte cast keeps the two's-complement bits, so -1 is stored as 0xFF.
    /// </summary>
    public static SnesSpritemapYByte Create(int offset) => new((byte)Ensure.BetweenInclusive(MinimumOffset, MaximumOffset, offset));
}
