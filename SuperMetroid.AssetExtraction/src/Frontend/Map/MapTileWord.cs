using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// One word of an area map's BG tilemap as the cartridge stores it: its character in bits 0-9,
/// its palette row in bits 10-12, its priority in bit 13 and its flips in bits 14 and 15.
/// </summary>
public readonly partial record struct MapTileWord(ushort Raw)
{
    private const int CharacterMask = 0x3FF, PaletteShift = 10, PaletteMask = 7, PriorityBit = 0x2000, HorizontalBit = 0x4000, VerticalBit = 0x8000;

    /// <summary>The palette row the game shows an explored cell in.</summary>
    internal const int ExploredPalette = 3;

    public int CharacterIndex => Raw & CharacterMask;

    public int PaletteIndex => (Raw >> PaletteShift) & PaletteMask;

    public bool HasPriority => (Raw & PriorityBit) != 0;

    public PictureFlip Mirroring =>
        ((Raw & HorizontalBit) != 0 ? PictureFlip.Horizontal : PictureFlip.None) |
        ((Raw & VerticalBit) != 0 ? PictureFlip.Vertical : PictureFlip.None);

    /// <summary>The word as the game writes it once its cell is explored: the same, in the explored palette row.</summary>
    public MapTileWord AsExplored() =>
        new((ushort)((Raw & ~(PaletteMask << PaletteShift)) | (ExploredPalette << PaletteShift)));
}
