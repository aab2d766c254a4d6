/*
 * Packs a signed 9-bit X offset and a large-object flag into one 16-bit word.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

public readonly partial record struct SnesSpritemapXWord(ushort Raw)
{
    internal const ushort OffsetMask = 0x1FF;
    const ushort LargeObjectMask = 1 << 15;

    public bool IsLarge => (this.Raw & LargeObjectMask) != 0;

    /// <summary>
    /// Shifting left 7 puts bit 8 at the sign bit, and the arithmetic right shift sign-extends it,
    /// so raw 0x1FF gives -1.
    /// </summary>
    public int SignedOffset => ((short)((this.Raw & OffsetMask) << 7) >> 7) >> 0;

    public static SnesSpritemapXWord Create(int offset, bool large)
    {
        if (offset < -0x100 || offset > 0xFF)
        {
            throw new ArgumentOutOfRangeException(nameof(offset));
        }

        return new((ushort)(offset & OffsetMask | (large ? LargeObjectMask : 0)));
    }
}
