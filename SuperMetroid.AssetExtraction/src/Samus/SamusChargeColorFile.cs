/*
 * Converts between the JSON charge-color document and the installed runtime colors. Write
 * serializes the document to UTF-8 JSON. Read parses it, rejects any version other than 2, and
 * checks every suit, phase, frame and color before turning RGB5 values into RgbColor. Any shape or
 * range problem throws InvalidDataException with a message naming where it was found, such as the
 * suit and phase.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class SamusChargeColorFile
{
    public static InstalledSamusChargeColors Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        SamusChargeColorDocument document = JsonAssetDocument.Read<SamusChargeColorDocument>(
            json, ArtworkJson.Options, "Samus charge color");
        if (document.Version != 2)
            throw new InvalidDataException("Samus charge colors require the supported version.");
        return new InstalledSamusChargeColors(
            CompileCharge(document.ChargedBeam, "charged beam"),
            CompileCharge(document.PseudoScrew, "pseudo-Screw"),
            CompileHyper(document.HyperShot));
    }

    public static byte[] Write(SamusChargeColorDocument document)
        => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<SamusChargeColorDocument>(ArtworkJson.Options));

    private static Dictionary<SamusSuit, RgbColor[][]> CompileCharge(
        Dictionary<string, PaletteRgb5[][]>? source, string name)
    {
        // The count check plus one lookup for each suit in Order rejects extra keys by count. A
        // missing or misnamed key leaves some suit's lookup empty.
        if (source == null || source.Count != SamusSuitListLayout.Order.Length)
            throw new InvalidDataException($"{name} requires three suits, each keyed by its name.");
        Dictionary<SamusSuit, RgbColor[][]> result = [];
        foreach (SamusSuit suit in SamusSuitListLayout.Order)
        {
            // A missing key yields null, which the six-phase check below reports.
            PaletteRgb5[][]? phases = source.TryGetValue(SamusSuitKeys.Installed.Of(suit), out var value) ? value : null;
            if (phases is not { Length: 6 })
                throw new InvalidDataException($"{name} suit {suit} requires six phases.");
            result[suit] = new RgbColor[phases.Length][];
            for (int phase = 0; phase < phases.Length; phase++)
                result[suit][phase] = CompileColors(phases[phase], $"{name} suit {suit}, phase {phase}");
        }
        return result;
    }

    private static InstalledSamusHyperBeamColors CompileHyper(PaletteRgb5[][]? source)
    {
        if (source is not { Length: 10 })
            throw new InvalidDataException("Hyper shot requires ten frames.");
        PaletteRgb5[][] runtimeOrder = new PaletteRgb5[source.Length][];
        // Stored frames are reversed. Stored frame 0, which the extractor read from the pointer at
        // table base + 20, becomes runtime frame 9, and stored frame 9 becomes runtime frame 0.
        for (int frame = 0; frame < source.Length; frame++)
            runtimeOrder[source.Length - 1 - frame] = source[frame];
        return SamusHyperBeamColorFile.FromFrames(runtimeOrder);
    }

    private static RgbColor[] CompileColors(PaletteRgb5[]? source, string name)
    {
        if (source is not { Length: 16 })
            throw new InvalidDataException(name + " requires sixteen colors.");
        RgbColor[] colors = new RgbColor[source.Length];
        for (int color = 0; color < source.Length; color++)
        {
            PaletteRgb5 value = source[color];
            // Casting to uint turns a negative channel into a huge value, so one comparison
            // rejects values below 0 as well as above 31. Null entries are also rejected.
            if (value is null || (uint)value.Red > 31 || (uint)value.Green > 31 || (uint)value.Blue > 31)
                throw new InvalidDataException($"{name} color {color} requires RGB5 channels 0..31.");
            colors[color] = value.ToRgbColor();
        }
        return colors;
    }
}
