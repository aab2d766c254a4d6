namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core.Spatial;

/// <summary>
/// One SNES background tilemap word: the character in bits 0-9, the palette in bits 10-12, the
/// priority in bit 13 and the horizontal and vertical flips in bits 14 and 15.
/// </summary>
public readonly partial record struct SnesBgTilemapWord(ushort Raw)
{
    private const int CharacterMask = 0x3FF;
    private const int PaletteShift = 10;
    private const int PaletteMask = 7;
    private const ushort PriorityBit = 1 << 13;
    private const ushort HorizontalFlipBit = 1 << 14;
    private const ushort VerticalFlipBit = 1 << 15;

    public int CharacterIndex => Raw & CharacterMask;

    public int PaletteIndex => (Raw >> PaletteShift) & PaletteMask;

    public bool HasPriority => (Raw & PriorityBit) != 0;

    public bool FlipHorizontally => (Raw & HorizontalFlipBit) != 0;

    public bool FlipVertically => (Raw & VerticalFlipBit) != 0;

    /// <summary>Packs the fields; character 0x1F, palette 2, no priority or flip give 0x081F.</summary>
    public static SnesBgTilemapWord Create(int character, int palette, bool priority, PictureFlip flip)
    {
        if ((character & ~CharacterMask) != 0) throw new ArgumentOutOfRangeException(nameof(character));
        if ((palette & ~PaletteMask) != 0) throw new ArgumentOutOfRangeException(nameof(palette));
        return new((ushort)(character
            | palette << PaletteShift
            | (priority ? PriorityBit : 0)
            | ((flip & PictureFlip.Horizontal) != 0 ? HorizontalFlipBit : 0)
            | ((flip & PictureFlip.Vertical) != 0 ? VerticalFlipBit : 0)));
    }
}
