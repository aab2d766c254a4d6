using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Reads and writes Mother Brain's rainbow and grey palettes (mother-brain-rainbow-palette.json):
/// sixteen rainbow frames, the drain to grey, the revival from it and the fake death's fade, each
/// frame's body colours and rear-leg colours, and her normal colours.
/// </summary>
public static partial class MotherBrainRainbowPaletteFile
{
    public const int Version = 1;
    public const int RainbowFrames = 16;

    public static InstalledMotherBrainRainbowPalette Read(Stream json)
    {
        var document = JsonAssetDocument.Read<MotherBrainRainbowPaletteDocument>(json, ArtworkJson.Options, "Mother Brain rainbow palette");
        if (document.Version != Version
            || document.Rainbow is not { Length: RainbowFrames }
            || document.ToGrey is not { Length: MotherBrainRainbowPaletteGeometry.GreyFrameCount }
            || document.FromGrey is not { Length: MotherBrainRainbowPaletteGeometry.GreyFrameCount }
            || document.FakeDeathToGrey is not { Length: MotherBrainRainbowPaletteGeometry.GreyFrameCount })
        {
            throw new InvalidDataException(
                $"Mother Brain rainbow palette requires version {Version}, {RainbowFrames} rainbow frames and {MotherBrainRainbowPaletteGeometry.GreyFrameCount} frames of each grey fade.");
        }

        return new(
            [.. document.Rainbow.Select((frame, index) => Frame(frame, MotherBrainRainbowPaletteGeometry.ColorCount, $"rainbow {index}"))],
            new([.. document.ToGrey.Select((frame, index) => Frame(frame, MotherBrainRainbowPaletteGeometry.DrainedColors, $"drain {index}"))]),
            new([.. document.FromGrey.Select((frame, index) => Frame(frame, MotherBrainRainbowPaletteGeometry.RevivalColors, $"revival {index}"))]),
            new([.. document.FakeDeathToGrey.Select((frame, index) => new InstalledMotherBrainRainbowPalette.PaletteFrame(
                Rgb5Rows.Compile(frame, MotherBrainRainbowPaletteGeometry.FakeDeathColors, $"Mother Brain fake death {index}"), []))]),
            Frame(document.Normal, MotherBrainRainbowPaletteGeometry.ColorCount, "normal"));

        static InstalledMotherBrainRainbowPalette.PaletteFrame Frame(MotherBrainRainbowPaletteFrameDocument? frame, int body, string name) =>
            frame is null
                ? throw new InvalidDataException($"Mother Brain {name} palette frame is missing.")
                : new(Rgb5Rows.Compile(frame.Body, body, $"Mother Brain {name} body"),
                    Rgb5Rows.Compile(frame.Legs, MotherBrainRainbowPaletteGeometry.BackLegCount, $"Mother Brain {name} rear legs"));
    }

    public static void Write(Stream json, MotherBrainRainbowPaletteDocument document) =>
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MotherBrainRainbowPaletteDocument>(ArtworkJson.Options)));
}
