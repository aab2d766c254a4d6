/*
 * Reads the Magdollite's animated colours off the cartridge bus as four frames, serialises them as
 * UTF-8 JSON, and turns such JSON back into a MagdollitePaletteCycle. Extract builds the document
 * and passes it through Write, while Read refuses any other version or frame count before
 * compiling each frame.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Extracts, writes and reads the Magdollite's animated colours: each captured frame's row sits
/// <see cref="EnemySpeciesSourceDefinitions.Magdollite.RowColors"/> bytes past the one before, its
/// animated colours first.
/// </summary>
public static partial class MagdollitePaletteCycleFile
{
    internal const int FrameCount = 4;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        // Only the first AnimatedColorCount colours of each row are read; frame n starts n ×
        // RowColors past CycleColors, so frame 3 begins three strides in.
        return Write(new MagdollitePaletteCycleDocument(MagdollitePaletteCycleFormat.Version, [.. Enumerable.Range(0, FrameCount).Select(frame =>
            CartridgePaletteImporter.ReadRgb5(bus,
                EnemySpeciesSourceDefinitions.Magdollite.CycleColors + frame * EnemySpeciesSourceDefinitions.Magdollite.RowColors,
                MagdollitePaletteCycle.AnimatedColorCount))]));
    }

    public static byte[] Write(MagdollitePaletteCycleDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MagdollitePaletteCycleDocument>(ArtworkJson.Options));

    public static MagdollitePaletteCycle Read(Stream json)
    {
        var document = JsonAssetDocument.Read<MagdollitePaletteCycleDocument>(json, ArtworkJson.Options, "Magdollite palette cycle");
        if (document.Version != MagdollitePaletteCycleFormat.Version || document.Frames is not { Length: FrameCount })
            throw new InvalidDataException($"Magdollite palette cycle requires version {MagdollitePaletteCycleFormat.Version} and {FrameCount} frames.");
        // The rows are wrapped with the same frame and colour counts that the checks and the
        // Compile calls used, so the three stay in agreement.
        return new MagdollitePaletteCycle(new InstalledColourRows(
            [.. document.Frames.Select((frame, index) => Rgb5Rows.Compile(frame, MagdollitePaletteCycle.AnimatedColorCount, $"Magdollite frame {index}"))],
            FrameCount, MagdollitePaletteCycle.AnimatedColorCount, "Magdollite palette cycle"));
    }
}
