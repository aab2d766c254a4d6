/*
 * Reads two sixteen-colour palettes, hurt and intro, from fixed cartridge addresses and stores
 * them in a versioned JSON document, then turns that JSON back into installed RGB colours. Extract
 * pulls each palette through ReadColors and serializes it with Write. Read deserializes the
 * document, checks the version, and validates each palette with Compile before building
 * InstalledSamusHurtColors. Write and Read both use ArtworkJson.Options, so the bytes from Extract
 * are in the form Read expects.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using static SuperMetroid.Core.Ensure;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record SamusHurtColorDocument {
    /// <summary>
    /// Read accepts the document only when this equals SamusHurtColorFile.Version.
    /// </summary>
    public required int Version { get; init; }
    public required PaletteRgb5[] Hurt { get; init; }
    public required PaletteRgb5[] Intro { get; init; }
}

public static partial class SamusHurtColorExtractor {
    public static byte[] Extract(ISnesAddressSpace bus) {
        Ensure.NotNull(bus, nameof(bus));
        return SamusHurtColorFile.Write(
            new() {
                Version = SamusHurtColorFile.Version,
                Hurt = ReadColors(bus, SamusSourceDefinitions.HurtFlashColors.Value),
                Intro = ReadColors(bus, SamusSourceDefinitions.IntroHurtFlashColors.Value)
            });
    }

    private static PaletteRgb5[] ReadColors(ISnesAddressSpace bus, int address) {
        // The 32 bytes hold sixteen two-byte colour words, low byte first; for example, bytes at
        // offsets 4 and 5 become colour 2.
        var data = RomDataReader.ReadFixedBank(bus, address, 32);
        var colors = new PaletteRgb5[16];
        for (var index = 0; index < colors.Length; index++) {
            var value = LittleEndianBytes.Word(data[index * 2], data[index * 2 + 1]);
            // ColourWordCodec decodes each word, disregarding its top bit, into a colour with five
            // bits per channel.
            colors[index] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(value));
        }
        return colors;
    }
}

public static partial class SamusHurtColorFile {
    public const int Version = 1;
    public const string FileName = "samus-hurt-colors.json";

    public static InstalledSamusHurtColors Read(Stream json) {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<SamusHurtColorDocument>(json, ArtworkJson.Options, "Samus hurt color");
        // Only version 1 is accepted, and any other number, higher or lower, throws rather than
        // being read.
        if (document.Version != Version) {
            throw new InvalidDataException("Samus hurt colors require the supported version.");
        }

        return new(
            Compile(document.Hurt, "hurt"),
            Compile(document.Intro, "intro"));
    }

    public static byte[] Write(SamusHurtColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<SamusHurtColorDocument>(ArtworkJson.Options));

    private static RgbColor[] Compile(PaletteRgb5[] source, string name) {
        // A null or wrongly sized array fails before any colour is examined, so a successful load
        // always yields exactly sixteen entries.
        if (source is null || source.Length != 16) {
            throw new InvalidDataException($"Samus {name} palette requires sixteen RGB5 colors.");
        }
        var colors = new RgbColor[source.Length];
        for (var index = 0; index < colors.Length; index++) {
            var color = source[index];
            // Each component is checked against 0x1F, the largest five-bit value; a Red of 32
            // throws, and the message names the palette and the index.
            if (color is null || color.Red > 0x1F || color.Green > 0x1F || color.Blue > 0x1F) {
                throw new InvalidDataException($"Samus {name} color {index} requires RGB components from zero through 31.");
            }
            colors[index] = color.ToRgbColor();
        }
        return colors;
    }
}
