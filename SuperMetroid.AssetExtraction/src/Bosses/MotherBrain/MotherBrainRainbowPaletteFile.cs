/*
 * Reads Mother Brain's rainbow, grey-fade and normal palettes from JSON into an
 * InstalledMotherBrainRainbowPalette, and writes the document form back. Read checks the version
 * first. It then builds every sequence with two local helpers: Frame compiles a body row to a
 * given length and a legs row to BackLegCount, and Frames also requires an exact frame count. The
 * fake-death fade is stored as bare rows without legs. The rainbow needs one frame per
 * MotherBrainRainbowImage.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;
using static SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork.InstalledMotherBrainRainbowPalette;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Reads and writes Mother Brain's rainbow and grey palettes (<c>mother-brain-rainbow-palette.json</c>).</summary>
public static partial class MotherBrainRainbowPaletteFile
{
    public const int Version = 1;
    public const string FileName = "mother-brain-rainbow-palette.json";

    /// <summary>The rainbow's frames, one per <see cref="MotherBrainRainbowImage"/>.</summary>
    internal static int RainbowFrameCount => MotherBrainRainbowImage.All.Count;

    /// <summary>Reads the palettes, refusing another version or a frame or row of the wrong length.</summary>
    public static InstalledMotherBrainRainbowPalette Read(Stream json)
    {
        // json is checked before any parsing starts.
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<MotherBrainRainbowPaletteDocument>(json, ArtworkJson.Options, "Mother Brain rainbow palette");
        if (document.Version != Version)
            throw new InvalidDataException("Mother Brain rainbow palette requires the supported version.");

        // A null frame passes null rows on to Rgb5Rows.Compile, so rejecting a missing frame is
        // left to Compile. The same frame name tags both the body error and the legs error.
        PaletteFrame Frame(MotherBrainRainbowPaletteFrameDocument? frame, int bodyColours, string name) => new(
            Rgb5Rows.Compile(frame?.Body!, bodyColours, $"Mother Brain {name} body"),
            Rgb5Rows.Compile(frame?.Legs!, MotherBrainRainbowPaletteGeometry.BackLegCount, $"Mother Brain {name} legs"));
        // The pattern refuses a null array and a wrong length alike. If GreyFrameCount frames are
        // required and one is missing, the error names the sequence, for example "drain to grey".
        PaletteFrame[] Frames(MotherBrainRainbowPaletteFrameDocument[]? frames, int count, int bodyColours, string name) =>
            frames is { } listed && listed.Length == count
                ? [.. listed.Select((frame, index) => Frame(frame, bodyColours, $"{name} frame {index}"))]
                : throw new InvalidDataException($"Mother Brain {name} requires {count} frames.");

        // Each fake-death frame is a single row of FakeDeathColors with an empty legs row. This
        // check runs before the rainbow and fades are read, so a file that is wrong in both places
        // reports the fake death.
        PaletteFrame[] fakeDeath = document.FakeDeathToGrey is { Length: MotherBrainRainbowPaletteGeometry.GreyFrameCount } frames
            ? [.. frames.Select((frame, index) => new PaletteFrame(
                Rgb5Rows.Compile(frame, MotherBrainRainbowPaletteGeometry.FakeDeathColors, $"Mother Brain fake death frame {index}"), []))]
            : throw new InvalidDataException($"Mother Brain fake death requires {MotherBrainRainbowPaletteGeometry.GreyFrameCount} frames.");
        // Arguments go in this order: rainbow, drain to grey, revival from grey, fake death, then
        // normal. The three fades each use their own body length: DrainedColors, RevivalColors and
        // FakeDeathColors.
        return new InstalledMotherBrainRainbowPalette(
            Frames(document.Rainbow, RainbowFrameCount, MotherBrainRainbowPaletteGeometry.ColorCount, "rainbow"),
            new PaletteFade(Frames(document.ToGrey, MotherBrainRainbowPaletteGeometry.GreyFrameCount, MotherBrainRainbowPaletteGeometry.DrainedColors, "drain to grey")),
            new PaletteFade(Frames(document.FromGrey, MotherBrainRainbowPaletteGeometry.GreyFrameCount, MotherBrainRainbowPaletteGeometry.RevivalColors, "revival from grey")),
            new PaletteFade(fakeDeath),
            Frame(document.Normal, MotherBrainRainbowPaletteGeometry.ColorCount, "normal"));
    }

    /// <summary>
    /// Uses the same ArtworkJson options as Read, so written bytes read back.
    /// </summary>
    public static byte[] Write(MotherBrainRainbowPaletteDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MotherBrainRainbowPaletteDocument>(ArtworkJson.Options));
}
