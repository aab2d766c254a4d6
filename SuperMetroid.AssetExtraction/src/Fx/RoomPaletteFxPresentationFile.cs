/*
 * Reads a version-21 room palette-FX presentation document and compiles it into one flat map from
 * colour keys to RGB colours. It also writes such a document as JSON. Reading walks every
 * catalogued program and looks up its frame array by the program's key. For each of that program's
 * runs, it checks frame count, colours per frame and channel ranges, then adds each colour under
 * the key the run's frame set gives for its frame and index.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

public static partial class RoomPaletteFxPresentationFile
{
    public static Artwork.RoomPaletteFxPresentation Read(Stream json)
    {
        var document = JsonAssetDocument.Read<RoomPaletteFxPresentationDocument>(json, ArtworkJson.Options,
            "room palette-FX presentation");
        // Any version other than 21 is rejected before the programs are inspected.
        if (document.Version != 21)
            throw new InvalidDataException("Room palette-FX presentation requires version 21.");
        Dictionary<PaletteFxColorKey, RgbColor> colors = new();
        // The count alone does not prove the keys match. A document key that matches no program
        // leaves some program unfound, and that fails below.
        if (document.Programs == null || document.Programs.Count != RoomPaletteFxPrograms.All.Count)
            throw new InvalidDataException($"Room palette-FX presentation requires exactly {RoomPaletteFxPrograms.All.Count} colour programs.");
        foreach (RoomPaletteFxProgram program in RoomPaletteFxPrograms.All)
        {
            // The lookup result is ignored on purpose. A missing key leaves frames null, which
            // ValidateAndCompile rejects with that run's frame-count error.
            document.Programs.TryGetValue(program.Key, out PaletteRgb5[][] frames);
            // All runs of one program check the same frame array against their own expected shape.
            // A program with several runs therefore needs frames that fit every run.
            foreach (RoomPaletteFxRun run in program.Runs)
                ValidateAndCompile(run.Owner, frames, run.Frames, colors);
        }
        return new Artwork.RoomPaletteFxPresentation(colors);
    }

    public static void Write(Stream json, RoomPaletteFxPresentationDocument document)
    {
        byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(document,
            AssetExtractionJson.Info<RoomPaletteFxPresentationDocument>(ArtworkJson.Options));
        // The stream is written but not flushed or disposed here; the caller owns it.
        json.Write(bytes);
    }

    private static void ValidateAndCompile(
        string owner,
        PaletteRgb5[][] frames,
        PaletteFxColorFrames colorFrames,
        Dictionary<PaletteFxColorKey, RgbColor> destination)
    {
        // For example, a run expecting 4 frames of 2 colours needs a 4-by-2 array and adds 8
        // entries to the destination.
        int expectedFrames = colorFrames.FrameCount;
        int expectedColors = colorFrames.ColorsPerFrame;
        if (frames == null || frames.Length != expectedFrames)
            throw new InvalidDataException($"Room palette-FX {owner} requires exactly {expectedFrames} frames.");
        for (int frame = 0; frame < frames.Length; frame++)
        {
            PaletteRgb5[] colorsPerFrame = frames[frame];
            if (colorsPerFrame == null || colorsPerFrame.Length != expectedColors)
                throw new InvalidDataException(
                    $"Room palette-FX {owner} frame {frame} requires exactly {expectedColors} colors.");
            for (int index = 0; index < colorsPerFrame.Length; index++)
            {
                PaletteRgb5 color = colorsPerFrame[index];
                if (color == null || color.Red is < 0 or > 31 || color.Green is < 0 or > 31 || color.Blue is < 0 or > 31)
                    throw new InvalidDataException(
                        $"Room palette-FX {owner} frame {frame} color {index} " +
                        "requires RGB components from 0 to 31.");
                // Add throws if two cells, from this run or an earlier one, yield the same colour
                // key. That makes the read fail.
                destination.Add(colorFrames.Color(frame, index), color.ToRgbColor());
            }
        }
    }
}
