/*
 * Exports the standard object character sheet from the cartridge as an indexed PNG in the import
 * data directory, and reads that PNG back as a character atlas for import. Both directions share
 * the file name and the sheet size, so changing either constant affects extraction and import
 * together.
 */
namespace SuperMetroid.AssetExtraction;

using System;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;

public static partial class StandardObjectArtworkFiles
{
    /// <summary>
    /// 0x2E00 bytes at four bits per pixel makes 368 eight-by-eight tiles of 32 bytes each.
    /// </summary>
    private const int SheetSize = 0x2E00;
    private const string CharactersFile = "standard-object-characters.png";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus);
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        // The sheet is read from one fixed bank and laid out 32 tiles to a row.
        var indexed = SnesGraphics.DecodePlanarTiles(
            RomDataReader.ReadFixedBank(
                bus,
                StandardObjectArtworkSourceDefinitions.Sheet,
                SheetSize),
            bitsPerPixel: 4,
            tilesPerRow: 32,
            out var pixels);
        using var png = new MemoryStream();
        IndexedPng.Write(png, pixels, indexed, SnesGraphics.DiagnosticPalette(16));
        File.WriteAllBytes(Path.Combine(data, CharactersFile), png.ToArray());
    }

    public static RoomCharacterAtlas LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var file = Path.Combine(importData, CharactersFile);
        // Only format errors are rewrapped with the file path. A missing file or an I/O error
        // passes through unchanged.
        try { return RoomCharacterAtlasPng.Read(new MemoryStream(File.ReadAllBytes(file), writable: false), SheetSize); }
        catch (InvalidDataException ex) { throw new InvalidDataException($"Invalid standard OBJ page {file}: {ex.Message}", ex); }
    }
}

static partial class StandardObjectArtworkSourceDefinitions
{
    // The standard object character sheet's address in the cartridge.
    internal static readonly SnesAddress Sheet = new(0x9A, 0xD200);
}
