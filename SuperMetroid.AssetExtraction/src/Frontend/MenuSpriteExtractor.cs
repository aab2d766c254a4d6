using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Reads a menu spritemap from the cartridge into its editable parts: the spritemap number indexes
/// the menu spritemap pointer table, and the spritemap holds a part count followed by five bytes a
/// part (X word, Y byte, attribute word).
/// </summary>
internal static partial class MenuSpriteExtractor
{
    private const int PartBytes = 5;

    /// <summary>Characters are numbered row by row, 16 a row, as MenuSpriteCompiler reads them.</summary>
    private const int TileColumns = 16;

    internal static SpriteVisualPart[] Read(ISnesAddressSpace bus, int spritemap)
    {
        int pointer = RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(
            MapSourceDefinitions.Menu.SpritemapPointers, spritemap * 2));
        return ReadAt(bus, MapSourceDefinitions.Menu.ObjectBank | pointer);
    }

    /// <summary>Reads the spritemap that starts at bus address <paramref name="address"/>.</summary>
    internal static SpriteVisualPart[] ReadAt(ISnesAddressSpace bus, int address)
    {
        int count = RomDataReader.ReadWordFixedBank(bus, address);
        var parts = new SpriteVisualPart[count];
        for (int index = 0; index < count; index++)
        {
            int entry = SnesAddressMath.AddWithinBank(address, 2 + index * PartBytes);
            SpritePart part = new SpritemapPart(
                new SnesSpritemapXWord(RomDataReader.ReadWordFixedBank(bus, entry)),
                new SnesSpritemapYByte(bus.ReadCartridgeByte(SnesAddressMath.AddWithinBank(entry, 2))),
                new SnesObjAttributeWord(RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(entry, 3))))
                .ToPart();
            parts[index] = new SpriteVisualPart
            {
                OffsetX = part.Offset.X,
                OffsetY = part.Offset.Y,
                TileColumn = part.Character % TileColumns,
                TileRow = part.Character / TileColumns,
                Size = part.Large ? 16 : 8,
                Depth = part.Depth,
                Palette = part.Palette,
                FlipX = part.Flip.HasFlag(PictureFlip.Horizontal),
                FlipY = part.Flip.HasFlag(PictureFlip.Vertical),
            };
        }
        return parts;
    }
}
