/*
 * Copies nine rows of fifteen Mode-7 zoom colours from the cartridge into versioned JSON and reads
 * that JSON back into a colour catalogue. Extract reads each row as fifteen little-endian words
 * with the top bit ignored. Read checks the version and row count, then compiles each row to RGB
 * colours.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using System;
using System.IO;
using System.Text.Encodings.Web;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Assets;

using global::SuperMetroid.Core;

public sealed partial record CeresRidleyMode7ColorDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required PaletteRgb5[][] ZoomRows { get; init; }
}

public static partial class CeresRidleyMode7ColorExtractor
{
    /// <summary>
    /// Bus address of the first zoom row; each later row starts 0x20 bytes after the previous one,
    /// so row 2 starts at 0xA6B147.
    /// </summary>
    private const int ZoomRowColors = 0xA6B107;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        PaletteRgb5[][] rows = new PaletteRgb5[9][];
        for (int row = 0; row < rows.Length; row++)
        {
            // Each row reads 0x1E bytes, which is fifteen two-byte colours, so the last two bytes
            // of each 0x20-byte stride are never read.
            byte[] stored = RomDataReader.ReadFixedBank(
                bus,
                ZoomRowColors + row * 0x20,
                0x1E);
            rows[row] = new PaletteRgb5[15];
            for (int slot = 0; slot < rows[row].Length; slot++)
            {
                // Slot n takes byte 2n as the low byte and byte 2n+1 as the high byte; the word's
                // top bit is dropped before it becomes a five-bit-per-channel colour.
                int word = LittleEndianBytes.Word(stored[slot * 2], stored[slot * 2 + 1]);
                rows[row][slot] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }
        }

        // Writes the same version number that Read checks, so a fresh extract reads back.
        return CeresRidleyMode7ColorFile.Write(new CeresRidleyMode7ColorDocument
        {
            Version = CeresRidleyFloorColorFormat.Version,
            ZoomRows = rows,
        });
    }
}

/// <summary>Reads and writes the Ceres Ridley Mode-7 zoom colour JSON file.</summary>
public static partial class CeresRidleyMode7ColorFile
{
    /// <summary>
    /// These must match the nine rows and fifteen slots that Extract writes.
    /// </summary>
    private const int ZoomSteps = 9;
    private const int ColorsPerStep = 15;

    /// <summary>
    /// Throws InvalidDataException on a version other than the one Extract writes, or on any row
    /// count or colour count other than the nine fifteen-colour zoom rows Extract reads.
    /// </summary>
    public static CeresRidleyFloorColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<CeresRidleyMode7ColorDocument>(json, ArtworkJson.Options, "Ceres Ridley Mode-7 color");
        if (document.Version != CeresRidleyFloorColorFormat.Version)
            throw new InvalidDataException("Ceres Ridley Mode-7 colors require the supported version.");
        if (document.ZoomRows == null || document.ZoomRows.Length != ZoomSteps)
            throw new InvalidDataException($"Ceres Ridley Mode-7 colors require {ZoomSteps} zoom rows.");
        // Each row is compiled against the fifteen-colour count, with a label naming its step.
        var steps = new RgbColor[ZoomSteps][];
        for (int step = 0; step < ZoomSteps; step++)
            steps[step] = Rgb5Rows.Compile(document.ZoomRows[step], ColorsPerStep, $"Ceres Ridley Mode-7 zoom row {step}");
        return new CeresRidleyFloorColorCatalog(steps);
    }

    /// <summary>
    /// Serialises with the same artwork JSON options that Read deserialises with.
    /// </summary>
    public static byte[] Write(CeresRidleyMode7ColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresRidleyMode7ColorDocument>(ArtworkJson.Options));
}
