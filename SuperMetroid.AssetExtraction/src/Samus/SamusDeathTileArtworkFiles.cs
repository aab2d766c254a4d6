/*
 * Moves the 160-tile, 4-bits-per-pixel death explosion bank between the cartridge and an editable
 * PNG. Extract reads the bank's bytes in atlas order through ExplosionByte, decodes them and
 * writes the image. LoadForImport reads that image back and re-encodes it to planar bytes.
 * Explosion then scatters those bytes back through the same ExplosionByte mapping, so the two
 * directions depend on that one mapping.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

// Writes the explosion tile bank as an indexed PNG
// and reads it back for import.
public static partial class SamusDeathTileArtworkFiles
{
    public static void Extract(ISnesAddressSpace bus, string importData)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        Directory.CreateDirectory(importData);

        // A 4bpp 8×8 tile is 32 bytes, so the bank is 5120 bytes. Atlas byte i comes from the bank
        // start plus ExplosionByte(i), so the PNG shows tiles in atlas order rather than cartridge
        // order.
        byte[] atlas = new byte[SnesGraphics.BytesPerPlanarTile4bpp * 160];
        for (int offset = 0; offset < atlas.Length; offset++)
            atlas[offset] = bus.ReadCartridgeByte(
                SamusSourceDefinitions.DeathExplosionCharacters.Value
                    + SamusDeathTileAtlasFormat.ExplosionByte(offset));
        byte[] pixels = SnesGraphics.DecodePlanarTiles(atlas, 4, 8, out Extent16<ImagePixels> size);
        using MemoryStream stream = new();
        // Load uses only the pixel indices and size, so these colours only make the indices
        // visible.
        IndexedPng.Write(stream, size, pixels, SnesGraphics.DiagnosticPalette(16));
        File.WriteAllBytes(Path.Combine(importData, "samus-death-explosion.png"), stream.ToArray());
    }

    public static SamusDeathTileAtlas LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        return SamusArtworkFile.Read(Path.Combine(importData, "samus-death-explosion.png"))
            .Compile(SamusDeathTileAtlas.Load);
    }
}

public sealed partial class SamusDeathTileAtlas
{
    private SpriteArtwork? explosion;

    private SamusDeathTileAtlas(byte[] planar)
    {
        // Guards the 5120-byte length that ComposeExplosion indexes by.
        if (planar.Length != SnesGraphics.BytesPerPlanarTile4bpp * 160)
            throw new InvalidDataException("Samus death tile atlas has the wrong size.");
        this.planar = planar;
    }

    // A 64×160 atlas: 160 tiles,
    // eight columns by twenty rows.
    public static SamusDeathTileAtlas Load(Stream png)
    {
        IndexedPngImage image = IndexedPng.Read(png, new Extent16<ImagePixels>(64, 160));
        return new(SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 4));
    }

    // Composed once, through the explosion's own tile addressing.
    public SpriteArtwork Explosion => explosion ??= ComposeExplosion();
    internal readonly byte[] planar;

    private SpriteArtwork ComposeExplosion()
    {
        byte[] bytes = new byte[SnesGraphics.BytesPerPlanarTile4bpp * 160];
        for (int offset = 0; offset < bytes.Length; offset++)
            bytes[SamusDeathTileAtlasFormat.ExplosionByte(offset)] = planar[offset];
        return new(new(SpriteArtworkKind.SamusDeathExplosion), bytes);
    }
}
