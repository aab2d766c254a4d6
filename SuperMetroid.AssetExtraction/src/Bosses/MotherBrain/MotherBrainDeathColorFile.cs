/*
 * Converts Mother Brain death-color JSON into a catalog of RGB colors and writes documents back to
 * JSON. Read checks the version and stage counts first and only then compiles the palette rows.
 * Each body fade stage yields two 14-color rows, for the body and the back legs. The corpse fade
 * yields eight 15-color frames. Write serializes the document as it stands, with no checks.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

public static partial class MotherBrainDeathColorFile
{
    public const int BodyFadeFrameCount = 16;
    public const int CorpseFadeFrameCount = 8;

    public static MotherBrainDeathColorCatalog Read(Stream json)
    {
        Ensure.NotNull(json);
        MotherBrainDeathColorDocument document =
            JsonAssetDocument.Read<MotherBrainDeathColorDocument>(
                json,
                ArtworkJson.Options,
                "Mother Brain death color");
        // Only version 3 is accepted; any other version stops the read before any colors are
        // compiled.
        if (document.Version != 3)
        {
            throw new InvalidDataException(
                "Mother Brain death colors require the supported version.");
        }
        // The body fade count is checked here because Select below would otherwise build a catalog
        // of any length.
        if (
            document.BodyFade == null
            || document.BodyFade.Length != BodyFadeFrameCount
        )
        {
            throw new InvalidDataException(
                "Mother Brain death body fade requires "
                + $"{BodyFadeFrameCount} stages.");
        }
        // A null stage passes null rows to Compile, and each name carries the stage index, such as
        // "body fade stage 5 legs".
        return new MotherBrainDeathColorCatalog(
            [.. document.BodyFade.Select(
                (stage, index) => new MotherBrainDeathFadeStage(
                    Compile(
                        stage?.Body,
                        14,
                        $"body fade stage {index} body"),
                    Compile(
                        stage?.BackLegs,
                        14,
                        $"body fade stage {index} legs")))],
            CompileFrames(
                document.CorpseFade,
                CorpseFadeFrameCount,
                15,
                "corpse fade"));
    }

    public static byte[] Write(
        MotherBrainDeathColorDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<MotherBrainDeathColorDocument>(
                ArtworkJson.Options));
    }

    private static RgbColor[][] CompileFrames(
        PaletteRgb5[][]? source,
        int frameCount,
        int colorCount,
        string name)
    {
        // A null corpse fade or a length other than frameCount, such as 7 frames when 8 are
        // required, fails before any frame is compiled.
        if (source == null || source.Length != frameCount)
        {
            throw new InvalidDataException(
                $"Mother Brain death {name} requires {frameCount} frames.");
        }
        return source.Select(
            (frame, index) => Compile(
                frame,
                colorCount,
                $"{name} frame {index}")).ToArray();
    }

    /// <summary>
    /// Prefixes the label and leaves the row's count check and color conversion to
    /// Rgb5Rows.Compile.
    /// </summary>
    private static RgbColor[] Compile(
        PaletteRgb5[]? source,
        int count,
        string name)
    {
        return Rgb5Rows.Compile(
            source,
            count,
            "Mother Brain death " + name
        );
    }
}
