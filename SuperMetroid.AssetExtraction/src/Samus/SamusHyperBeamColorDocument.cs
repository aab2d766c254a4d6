/*
 * Reads ten sixteen-colour Hyper Beam palette frames from the cartridge into a versioned JSON
 * document, and turns that JSON back into installed RGB colour frames. Extract walks the frames
 * downward from one source address, decodes every colour word, and serializes the result with
 * Write. Read checks the version and passes the frames to FromFrames. FromFrames validates the
 * frame shape and the component ranges before it produces InstalledSamusHyperBeamColors.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using static SuperMetroid.Core.Ensure;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record SamusHyperBeamColorDocument {
    public required int Version { get; init; }
    /// <summary>
    /// The outer array holds the frames, and each inner array holds the sixteen colours of one
    /// frame.
    /// </summary>
    public required PaletteRgb5[][] Frames { get; init; }
}

public static partial class SamusHyperBeamColorExtractor {
    public static byte[] Extract(ISnesAddressSpace bus) {
        Ensure.NotNull(bus, nameof(bus));
        var frames = new PaletteRgb5[10][];
        for (var index = 0; index < frames.Length; index++) {
            // Frames lie in memory in reverse order, 32 bytes apart: frame 0 sits at the source
            // address, frame 1 at 32 bytes below it, and frame 9 at 288 bytes below it.
            var address = SamusSourceDefinitions.HyperBeamPalettes.Value - (index * 32);
            var data = RomDataReader.ReadFixedBank(bus, address, 32);
            frames[index] = new PaletteRgb5[16];
            for (var colour = 0; colour < frames[index].Length; colour++) {
                // Colour n is built from bytes 2n and 2n+1, low byte first.
                var value = LittleEndianBytes.Word(data[colour * 2], data[colour * 2 + 1]);
                frames[index][colour] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(value));
            }
        }
        return SamusHyperBeamColorFile.Write(
            new() {
                Version = 1,
                Frames = frames
            });
    }
}

public static partial class SamusHyperBeamColorFile {
    public static InstalledSamusHyperBeamColors Read(Stream json) {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<SamusHyperBeamColorDocument>(
            json, ArtworkJson.Options, "Samus Hyper Beam color");
        if (document.Version != 1) {
            throw new InvalidDataException("Samus Hyper Beam colors require the supported version.");
        }

        return FromFrames(document.Frames);
    }

    internal static InstalledSamusHyperBeamColors FromFrames(PaletteRgb5[][] frames) {
        // SamusHyperBeamColorFormat.Shape decides whether the outer array is acceptable, and the
        // error message states that ten frames are expected.
        if (!SamusHyperBeamColorFormat.Shape.HasRows(frames)) {
            throw new InvalidDataException(
                "Samus Hyper Beam colors require ten frames.");
        }
        // The result is sized from the input, so it holds as many frames as passed the shape
        // check.
        var result = new RgbColor[frames.Length][];
        for (var frame = 0; frame < result.Length; frame++) {
            var source = frames[frame];
            // Each frame is checked on its own, so the error names the first frame whose colour
            // count is rejected.
            if (!SamusHyperBeamColorFormat.Shape.HasColumns(source)) {
                throw new InvalidDataException(
                    $"Samus Hyper Beam frame {frame} requires sixteen RGB5 colors.");
            }
            result[frame] = new RgbColor[source.Length];
            for (var colour = 0; colour < source.Length; colour++) {
                var value = source[colour];
                // The hurt palettes follow the same five-bit rule: a null entry or any component
                // above 31 stops the whole load.
                if (value is null || value.Red > 0x1F || value.Green > 0x1F || value.Blue > 0x1F) {
                    throw new InvalidDataException(
                        $"Samus Hyper Beam frame {frame} color {colour} requires RGB components from zero through 31.");
                }
                result[frame][colour] = value.ToRgbColor();
            }
        }
        // Every frame is validated before the installed object is created, so a partly converted
        // set is never returned.
        return new(result);
    }

    public static byte[] Write(SamusHyperBeamColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<SamusHyperBeamColorDocument>(ArtworkJson.Options));
}
