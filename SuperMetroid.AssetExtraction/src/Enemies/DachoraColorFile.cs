/*
 * Reads the Dachora's colours off the cartridge bus into a versioned document, serialises that
 * document as UTF-8 JSON, and turns such JSON back into a catalog. Extract builds the document and
 * hands it to Write, so extracted and hand-made documents go through one serialiser. Read refuses
 * a wrong version or frame count before compiling each row with Rgb5Rows.Compile.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Extracts, writes and reads the Dachora's colours.</summary>
public static partial class DachoraColorFile
{
    private const int PhaseFrames = 4;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        const int row = DachoraColorFormat.ColorsPerFrame;
        // Each colour takes two bytes, so a table's frames sit back to back: frame 2 starts at
        // address + 2 × row × 2, four rows' worth of colours past the first.
        PaletteRgb5[][] Frames(int address) =>
            [.. Enumerable.Range(0, PhaseFrames).Select(frame => CartridgePaletteImporter.ReadRgb5(bus, address + frame * row * 2, row))];
        return Write(new DachoraColorDocument(
            DachoraColorFormat.Version,
            CartridgePaletteImporter.ReadRgb5(bus, EnemySpeciesSourceDefinitions.Dachora.DefaultColors, row),
            Frames(EnemySpeciesSourceDefinitions.Dachora.SpeedColors),
            Frames(EnemySpeciesSourceDefinitions.Dachora.ShineColors)));
    }

    public static byte[] Write(DachoraColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<DachoraColorDocument>(ArtworkJson.Options));

    public static DachoraColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<DachoraColorDocument>(json, ArtworkJson.Options, "Dachora color");
        const int row = DachoraColorFormat.ColorsPerFrame;
        // The property patterns also refuse a missing Speed or Shine array; Normal is not checked
        // here and goes straight to Rgb5Rows.Compile with its label.
        if (document.Version != DachoraColorFormat.Version || document.Speed is not { Length: PhaseFrames } || document.Shine is not { Length: PhaseFrames })
            throw new InvalidDataException("Dachora colors require the supported version and four speed and four shine frames.");
        return new DachoraColorCatalog(
            Rgb5Rows.Compile(document.Normal, row, "Dachora normal"),
            [.. document.Speed.Select((frame, index) => Rgb5Rows.Compile(frame, row, $"Dachora speed frame {index}"))],
            [.. document.Shine.Select((frame, index) => Rgb5Rows.Compile(frame, row, $"Dachora shine frame {index}"))]);
    }
}
