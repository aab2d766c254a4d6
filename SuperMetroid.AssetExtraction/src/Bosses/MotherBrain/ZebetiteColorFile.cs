/*
 * Extracts the Zebetites' pulse frames from the cartridge, writes them as JSON and reads them back
 * into a ZebetiteColorCatalog. The frames sit back to back from one address, each ColorsPerFrame
 * colours long. Read requires the version and exactly FrameCount frames, then compiles each frame
 * to ColorsPerFrame colours.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Extracts, writes and reads the Zebetites' pulse colours, stored frame after frame.</summary>
public static partial class ZebetiteColorFile
{
    public const string FileName = "zebetite-colors.json";
    internal const int Version = 1;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        const int colours = ZebetiteColorFormat.ColorsPerFrame;
        // At two bytes a colour, frame n starts at PulseColors + n * colours * 2. With four
        // colours a frame, frame 3 starts 24 bytes in.
        return Write(new ZebetiteColorDocument(Version, [.. Enumerable.Range(0, ZebetiteColorFormat.FrameCount).Select(frame =>
            CartridgePaletteImporter.ReadRgb5(bus, MotherBrainSourceDefinitions.Zebetite.PulseColors + frame * colours * 2, colours))]));
    }

    /// <summary>
    /// Uses the same ArtworkJson options as Read, so written bytes read back.
    /// </summary>
    public static byte[] Write(ZebetiteColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<ZebetiteColorDocument>(ArtworkJson.Options));

    public static ZebetiteColorCatalog Read(Stream json)
    {
        var document = JsonAssetDocument.Read<ZebetiteColorDocument>(json, ArtworkJson.Options, "Zebetite color");
        // A null Frames array fails the length pattern as well.
        if (document.Version != Version || document.Frames is not { Length: ZebetiteColorFormat.FrameCount })
            throw new InvalidDataException($"Zebetite colors require version {Version} and {ZebetiteColorFormat.FrameCount} frames.");
        // Each frame's index goes into its label, so a wrong-length frame is named in the error.
        return new ZebetiteColorCatalog([.. document.Frames.Select((frame, index) =>
            Rgb5Rows.Compile(frame, ZebetiteColorFormat.ColorsPerFrame, $"Zebetite frame {index}"))]);
    }
}
