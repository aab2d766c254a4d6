/*
 * Reads and writes the Crystal Flash colour JSON. Read parses the document with the artwork
 * options and requires version 1. It then compiles the body and bubble stages into RGB colours for
 * the installed colour set. Write serializes with those same options.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.AssetExtraction.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes source palettes, not any pixel spritesheet.</summary>
public static partial class CrystalFlashColorFile
{
    public const int Version = 1;
    public const string FileName = "crystal-flash-colors.json";

    public static InstalledCrystalFlashColors Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<CrystalFlashColorDocument>(json, ArtworkJson.Options, "Crystal Flash color");
        if (document.Version != Version) throw new InvalidDataException("Crystal Flash colors require the supported version.");

        // The body is checked as 10 frames of 10 colours and the bubble as 6 frames of 6, matching
        // what the extractor writes.
        return new InstalledCrystalFlashColors(
            Compile(document.Body, 10, 10, "body"),
            Compile(document.Bubble, 6, 6, "bubble"));
    }

    public static byte[] Write(CrystalFlashColorDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CrystalFlashColorDocument>(ArtworkJson.Options));

    /// <summary>
    /// Validates the frame count, then each frame's colour count, then each channel, and throws
    /// InvalidDataException at the first failure before converting anything further.
    /// </summary>
    private static RgbColor[][] Compile(PaletteRgb5[][] source, int frameCount, int colorCount, string name)
    {
        if (source is null || source.Length != frameCount)
            throw new InvalidDataException($"Crystal Flash {name} requires {frameCount} frames.");

        var stages = new RgbColor[frameCount][];
        for (int frame = 0; frame < frameCount; frame++)
        {
            var stage = source[frame];
            if (stage is null || stage.Length != colorCount)
                throw new InvalidDataException($"Crystal Flash {name} frame {frame} requires {colorCount} colors.");

            stages[frame] = new RgbColor[colorCount];
            for (int color = 0; color < colorCount; color++)
            {
                var rgb = stage[color];
                // The cast to uint makes a negative channel wrap to a huge value, so one
                // comparison rejects both values below 0 and values above 31. For example, -1
                // becomes 4294967295.
                if (rgb is null || (uint)rgb.Red > 31u || (uint)rgb.Green > 31u || (uint)rgb.Blue > 31u)
                    throw new InvalidDataException(
                        $"Crystal Flash {name} frame {frame}, color {color} requires RGB5 channels 0..31.");

                stages[frame][color] = rgb.ToRgbColor();
            }
        }

        return stages;
    }
}
