/*
 * Moves the Chozo statues' and tube's colours between the cartridge, JSON bytes and a
 * ChozoAndTubeColorCatalog. There are three rows: the tube cracks, the Wrecked Ship statue and the
 * Lower Norfair statue. All three share one length, ChozoAndTubeColorDefinitions.ColorCount.
 * Extract reads them, Write serialises them, and Read checks the version before compiling each row
 * to that length.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Extracts, writes and reads the Chozo statues' and the tube's colours.</summary>
public static partial class ChozoAndTubeColorFile
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        // One count serves all three rows, so the helper needs only an address.
        PaletteRgb5[] Read(int address) => CartridgePaletteImporter.ReadRgb5(bus, address, ChozoAndTubeColorDefinitions.ColorCount);
        return Write(new ChozoAndTubeColorDocument
        {
            Version = ChozoAndTubeColorFormat.Version,
            TubeCracks = Read(EnemySpeciesSourceDefinitions.ChozoAndTube.TubeCracksColors),
            WreckedShip = Read(EnemySpeciesSourceDefinitions.ChozoAndTube.WreckedShipColors),
            LowerNorfair = Read(EnemySpeciesSourceDefinitions.ChozoAndTube.LowerNorfairColors),
        });
    }

    /// <summary>
    /// Uses the same ArtworkJson options as Read, so written bytes read back.
    /// </summary>
    public static byte[] Write(ChozoAndTubeColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<ChozoAndTubeColorDocument>(ArtworkJson.Options));

    public static ChozoAndTubeColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<ChozoAndTubeColorDocument>(json, ArtworkJson.Options, "Chozo/tube color");
        // The message reports the version found as well as the one expected.
        if (document.Version != ChozoAndTubeColorFormat.Version)
            throw new InvalidDataException($"Chozo/tube colors are at version {document.Version}, not {ChozoAndTubeColorFormat.Version}.");
        const int count = ChozoAndTubeColorDefinitions.ColorCount;
        // The rows are passed as tube cracks, then Wrecked Ship, then Lower Norfair. Each label
        // names its row if Compile rejects it.
        return new ChozoAndTubeColorCatalog(
            Rgb5Rows.Compile(document.TubeCracks, count, "Tube cracks"),
            Rgb5Rows.Compile(document.WreckedShip, count, "Wrecked Ship Chozo statue"),
            Rgb5Rows.Compile(document.LowerNorfair, count, "Lower Norfair Chozo statue"));
    }
}
