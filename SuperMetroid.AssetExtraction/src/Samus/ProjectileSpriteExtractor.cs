using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Reads projectile spritemaps from the cartridge into an installed sprite document: a count word,
/// then five bytes a piece (the X word with the size bit, the Y byte, the attribute word).
/// </summary>
public static partial class ProjectileSpriteExtractor
{
    /// <summary>More pieces than the 128 objects the screen holds is no spritemap.</summary>
    private const int MaximumPieces = 128;

    /// <summary>Sprites whose spritemaps lie in the projectile data bank, by their 16-bit address.</summary>
    internal static byte[] ExtractFrames(ISnesAddressSpace bus, IReadOnlyList<ProjectileSpriteId> sprites,
        IReadOnlyDictionary<ProjectileSpriteId, ushort> locations) =>
        ExtractFrames(bus, sprites, Ensure.NotNull(locations).ToDictionary(
            static entry => entry.Key,
            static entry => SamusSourceDefinitions.ProjectileDataBank.Value | entry.Value));

    /// <summary>Sprites whose spritemaps lie anywhere in the cartridge.</summary>
    internal static byte[] ExtractFrames(ISnesAddressSpace bus, IReadOnlyList<ProjectileSpriteId> sprites,
        IReadOnlyDictionary<ProjectileSpriteId, SnesAddress> locations) =>
        ExtractFrames(bus, sprites, Ensure.NotNull(locations).ToDictionary(
            static entry => entry.Key,
            static entry => entry.Value.Value));

    private static byte[] ExtractFrames(ISnesAddressSpace bus, IReadOnlyList<ProjectileSpriteId> sprites,
        Dictionary<ProjectileSpriteId, int> addresses)
    {
        Ensure.NotNull(bus);
        Ensure.NotNull(sprites);
        var frames = new Dictionary<string, ProjectileSpriteDocument.Piece[]>(StringComparer.Ordinal);
        foreach (ProjectileSpriteId sprite in sprites)
        {
            if (!addresses.TryGetValue(sprite, out int address))
                throw new InvalidDataException($"Projectile sprite {sprite.Name} has no spritemap address.");
            // Add throws if the list names a sprite twice.
            frames.Add(sprite.Name, Pieces(bus, address, sprite.Name));
        }
        return InstalledProjectileSprites.Write(new ProjectileSpriteDocument(InstalledProjectileSprites.Version, frames));
    }

    private static ProjectileSpriteDocument.Piece[] Pieces(ISnesAddressSpace bus, int address, string name)
    {
        int count = RomDataReader.ReadWordFixedBank(bus, address);
        if (count > MaximumPieces)
            throw new InvalidDataException($"Projectile sprite {name}'s spritemap at ${address:X6} holds {count} pieces.");
        var pieces = new ProjectileSpriteDocument.Piece[count];
        for (int index = 0; index < count; index++)
        {
            int piece = address + 2 + index * 5;
            var x = new SnesSpritemapXWord(RomDataReader.ReadWordFixedBank(bus, piece));
            int y = new SnesSpritemapYByte(bus.ReadCartridgeByte(piece + 2)).SignedOffset;
            var attribute = new SnesObjAttributeWord(RomDataReader.ReadWordFixedBank(bus, piece + 3));
            pieces[index] = new ProjectileSpriteDocument.Piece(x.SignedOffset, y, x.IsLarge, attribute.TileNumber,
                attribute.FlipHorizontally, attribute.FlipVertically, attribute.PaletteIndex, (int)attribute.Depth);
        }
        return pieces;
    }
}
