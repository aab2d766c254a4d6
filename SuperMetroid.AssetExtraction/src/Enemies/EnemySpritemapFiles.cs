using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Reads enemy spritemaps from the cartridge into their installed part documents.</summary>
public static partial class EnemySpritemapFiles
{
    /// <summary>The bytes of one spritemap part: the X word, the Y byte and the attribute word.</summary>
    private const int PartBytes = 5;

    /// <summary>
    /// Reads the spritemap at <paramref name="pointer"/> in <paramref name="bank"/>: a part count
    /// word, then that many five-byte parts, every byte in the same bank. A count past OAM's 128
    /// parts is refused.
    /// </summary>
    internal static EnemyProjectilePartDocument[] ExtractProjectileParts(ISnesAddressSpace bus, int bank, int pointer)
    {
        Ensure.NotNull(bus, nameof(bus));
        int address = (Ensure.BetweenInclusive(0, 0xFF, bank) << 16) | (pointer & 0xFFFF);
        int count = RomDataReader.ReadWordFixedBank(bus, address);
        if (count > EnemyProjectileSpritemapDocuments.MaximumParts)
            throw new InvalidDataException($"Enemy spritemap ${address:X6} exceeds OAM capacity.");
        var parts = new EnemyProjectilePartDocument[count];
        for (int index = 0; index < count; index++)
        {
            int part = SnesAddressMath.AddWithinBank(address, 2 + index * PartBytes);
            SnesSpritemapXWord x = new(RomDataReader.ReadWordFixedBank(bus, part));
            SnesSpritemapYByte y = new(bus.ReadCartridgeByte(SnesAddressMath.AddWithinBank(part, 2)));
            SnesObjAttributeWord attribute = new(RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(part, 3)));
            parts[index] = new EnemyProjectilePartDocument
            {
                OffsetX = x.SignedOffset,
                OffsetY = y.SignedOffset,
                Character = attribute.TileNumber,
                Size = x.IsLarge ? 16 : 8,
                Depth = attribute.Depth,
                Palette = attribute.PaletteIndex,
                FlipX = attribute.FlipHorizontally,
                FlipY = attribute.FlipVertically,
            };
        }
        return parts;
    }
}
