/*
 * Converts the Work Robot palette-cycle JSON into a WorkRobotPaletteCycle and serializes a
 * WorkRobotPaletteCycleDocument back to UTF-8 JSON. Read parses with ArtworkJson.Options, checks
 * the version, the frame count, the colour count per frame and each channel range, and converts
 * each colour to RgbColor. Write applies none of these checks.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.WorkRobots;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Reads the tracked Work Robot palette-cycle review/editing artifact.
/// </summary>
public static partial class WorkRobotPaletteCycleFile
{
    public static WorkRobotPaletteCycle Read(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<WorkRobotPaletteCycleDocument>(
            json,
            ArtworkJson.Options,
            "Work Robot palette cycle");
        // A wrong version, a missing Frames array, or a frame count other than
        // WorkRobotGlowAnimations.Cycle.Count is rejected before any frame is inspected.
        if (document.Version != 1 || document.Frames is null ||
            document.Frames.Length != WorkRobotGlowAnimations.Cycle.Count)
        {
            throw new InvalidDataException(
                "Work Robot palette cycle requires six version-one frames.");
        }

        var frames = new RgbColor[WorkRobotGlowAnimations.Cycle.Count][];
        for (var index = 0; index < frames.Length; index++)
        {
            var colors = document.Frames[index];
            // Each frame must hold exactly four colours. For example, a frame at index 2 with five
            // entries throws and names frame 2.
            if (colors is null || colors.Length != 4)
            {
                throw new InvalidDataException(
                    $"Work Robot palette frame {index} requires four RGB5 colors.");
            }

            frames[index] = new RgbColor[colors.Length];
            for (var colorIndex = 0; colorIndex < colors.Length; colorIndex++)
            {
                var color = colors[colorIndex];
                // RGB5 channels fit in five bits, so any value above 31 is rejected. A null colour
                // entry is rejected here too, before ToRgbColor is called.
                if (color is null || color.Red > 31 || color.Green > 31 || color.Blue > 31)
                {
                    throw new InvalidDataException(
                        $"Work Robot palette frame {index} color {colorIndex} requires RGB5 channels 0..31.");
                }

                frames[index][colorIndex] = color.ToRgbColor();
            }
        }

        // The row count and width passed here repeat the checks above: Cycle.Count rows of four
        // colours each.
        return new WorkRobotPaletteCycle(new InstalledColourRows(
            frames,
            WorkRobotGlowAnimations.Cycle.Count,
            4,
            "Work Robot palette cycle"));
    }

    /// <summary>
    /// Write uses the same ArtworkJson.Options as Read so the output can be read back in.
    /// </summary>
    public static byte[] Write(WorkRobotPaletteCycleDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<WorkRobotPaletteCycleDocument>(ArtworkJson.Options));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(WorkRobotPaletteCycleFile)))
        {
            return;
        }
        __registry.Name(typeof(WorkRobotPaletteCycleFile), new(
            "SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleFile"));
    }
}
