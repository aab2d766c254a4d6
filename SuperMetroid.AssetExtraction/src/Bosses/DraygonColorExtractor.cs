/*
 * Reads Draygon's colours from cartridge memory through an ISnesAddressSpace, gathers them in a
 * DraygonColorDocument and returns the bytes from DraygonColorFile.Write. A local Read helper
 * turns an address and a colour count into RGB5 colours. The intro row uses the intro count, and
 * the body background, sprite and white-flash rows share RowColors. The health bands sit back to
 * back from one start address.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Draygon;
using SuperMetroid.AssetExtraction.Bosses.Draygon.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>Extracts Draygon's colours (<see cref="DraygonColorFile"/>).</summary>
public static partial class DraygonColorExtractor
{
    /// <summary>
    /// The intro, body background, sprite and white-flash rows at their <see cref="DraygonSourceDefinitions"/>
    /// places, and each health band's four colours after <see cref="DraygonSourceDefinitions.HealthBandColors"/>
    /// in <see cref="DraygonSourceDefinitions.HealthTableOrder"/>.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        // Checked before the local helper is built, because the helper captures bus and every row
        // read goes through it.
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Read(int address, int colours) => CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        // The health band at position index in HealthTableOrder starts index * HealthBandColors *
        // 2 bytes after DraygonSourceDefinitions.HealthBandColors, at two bytes per colour. With
        // four colours a band, band 2 starts 16 bytes in. The bands are keyed by band.Key with
        // ordinal string comparison, and a repeated key makes ToDictionary throw.
        return DraygonColorFile.Write(new DraygonColorDocument
        {
            Version = DraygonColorFormat.Version,
            Intro = Read(DraygonSourceDefinitions.IntroColors, DraygonColorDefinitions.IntroColors),
            Background = Read(DraygonSourceDefinitions.BackgroundColors, DraygonColorDefinitions.RowColors),
            Sprite = Read(DraygonSourceDefinitions.SpriteColors, DraygonColorDefinitions.RowColors),
            WhiteFlash = Read(DraygonSourceDefinitions.WhiteFlashColors, DraygonColorDefinitions.RowColors),
            HealthBands = DraygonSourceDefinitions.HealthTableOrder
                .Select((band, index) => KeyValuePair.Create(band.Key, Read(
                    DraygonSourceDefinitions.HealthBandColors + index * DraygonColorDefinitions.HealthBandColors * 2,
                    DraygonColorDefinitions.HealthBandColors)))
                .ToDictionary(StringComparer.Ordinal),
        });
    }
}
