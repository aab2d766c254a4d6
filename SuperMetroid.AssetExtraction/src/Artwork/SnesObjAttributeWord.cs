namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The attribute word of one SNES object part: the character in bits 0-8, the palette in bits
/// 9-11, the priority (the part's depth) in bits 12-13 and the horizontal and vertical flips in bits
/// 14 and 15.
/// </summary>
public readonly partial record struct SnesObjAttributeWord(ushort Raw)
{
    private const int TileMask = 0x1FF;
    private const int PaletteShift = 9;
    private const int PaletteMask = 7;
    private const int PriorityShift = 12;
    private const int PriorityMask = 3;
    private const ushort HorizontalFlipBit = 1 << 14;
    private const ushort VerticalFlipBit = 1 << 15;

    public int TileNumber => Raw & TileMask;

    public int PaletteIndex => (Raw >> PaletteShift) & PaletteMask;

    /// <summary>Priority 0 draws behind the room, priority 3 in front of everything.</summary>
    public ActorDepth Depth => (ActorDepth)((Raw >> PriorityShift) & PriorityMask);

    public bool FlipHorizontally => (Raw & HorizontalFlipBit) != 0;

    public bool FlipVertically => (Raw & VerticalFlipBit) != 0;

    public PictureFlip FlipFlags =>
        (FlipHorizontally ? PictureFlip.Horizontal : PictureFlip.None) | (FlipVertically ? PictureFlip.Vertical : PictureFlip.None);

    /// <summary>The small part at the origin that this word alone describes.</summary>
    public SpritePart ToSinglePart() => SpritePart.Single(TileNumber, PaletteIndex, Depth, FlipFlags);

    /// <summary>The attribute word of a part; its offset and size belong to the other words.</summary>
    public static SnesObjAttributeWord From(SpritePart part) => new((ushort)(part.Character
        | part.Palette << PaletteShift
        | (int)part.Depth << PriorityShift
        | (part.FlipsHorizontally ? HorizontalFlipBit : 0)
        | (part.FlipsVertically ? VerticalFlipBit : 0)));

    public static explicit operator SnesObjAttributeWord(ushort raw) => new(raw);
}
