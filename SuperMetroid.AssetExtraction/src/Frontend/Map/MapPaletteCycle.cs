/*
 * Pulls the map highlight colour cycle out of cartridge memory into a versioned JSON document, and
 * later reads that JSON back into a checked MapPaletteCycle. Extract walks the per-frame duration
 * bytes until it finds the 0xFF terminator. It pairs each duration with a highlight colour that
 * every highlight ink of that frame's palette must share, then hands the frame list to Write. Read
 * reverses this: it checks the version, frame count, durations and colour components, then splits
 * the frames into parallel duration and colour arrays.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// JSON document for the decompressed map highlight cycle.
public sealed partial record MapPaletteCycleDocument {
    /// Document structure version.
    public required int Version { get; init; }

    /// Timed highlight colours, ending at the original terminator.
    public required MapPaletteCycleFrame[] Frames { get; init; }
}

/// One decompressed highlight cycle frame.
public sealed partial record MapPaletteCycleFrame {
    /// Ticks before advancing to the next frame.
    public required int DurationTicks { get; init; }

    /// Shared explored and unexplored highlight colour.
    public required PaletteRgb5 Highlight { get; init; }
}

internal static partial class MapPaletteCycleExtractor {
    /// <summary>
    /// Returns the UTF-8 JSON bytes. It throws InvalidDataException if a frame's inks disagree or
    /// if no terminator appears among the first 256 duration entries.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus) {
        List<MapPaletteCycleFrame> frames = [];
        // Runs one step past MaximumFrames so a terminator right after 255 frames is still found;
        // that extra step can only end the loop.
        for(int frame = 0; frame <= MapPaletteCycleFile.MaximumFrames; frame++) {
            // Duration entries sit three bytes apart and only the first byte of each is read; for
            // example, frame 2's duration is at 0x82C10C + 6 = 0x82C112.
            int duration = bus.ReadCartridgeByte(0x82C10C + frame * 3);
            // The 0xFF byte ends the list and is not itself a frame, which is why Read caps
            // durations one below it.
            if(duration == byte.MaxValue) {
                using MemoryStream json = new();
                MapPaletteCycleFile.Write(json, new MapPaletteCycleDocument { Version = MapPaletteCycleFile.Version, Frames = [.. frames] });
                return json.ToArray();
            }
            // A 256th non-terminator entry cannot be stored, so the loop stops and the method
            // fails below.
            if(frame == MapPaletteCycleFile.MaximumFrames) { break; }
            // Each frame owns one palette-sized block of colour words, and every highlight ink's
            // word is read from that block with its top bit dropped.
            PaletteRgb5[] highlights = [.. MapPaletteCycleFormat.HighlightInks
                .Select(ink => PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(bus.ReadWordFixedBank(0x82A987 + (frame * SnesPalette.EntriesPerPalette + ink) * ColourWordCodec.ByteCount))))];
            // A frame keeps only one Highlight, so differing ink colours are rejected rather than
            // silently merged.
            if(highlights.Distinct().Count() != 1) { throw new InvalidDataException($"Map highlight frame {frame}'s highlight colours differ."); }
            frames.Add(new MapPaletteCycleFrame { DurationTicks = duration, Highlight = highlights[0] });
        }
        throw new InvalidDataException($"Map highlight cycle has no terminator within its byte-sized frame range.");
    }
}

/// Reads and writes decompressed map highlight cycles as JSON.
public static partial class MapPaletteCycleFile {
    public const string FileName = "map-highlight-colours.json";
    public const int Version = 2;
    public const int MaximumFrames = 255;
    /// <summary>
    /// 255 is reserved as the terminator value read by Extract, so stored durations stop one short
    /// of it.
    /// </summary>
    public const int MaximumDuration = byte.MaxValue - 1;

    public static MapPaletteCycle Read(Stream json) {
        MapPaletteCycleDocument document = JsonAssetDocument.Read<MapPaletteCycleDocument>(json, ArtworkJson.Options, "map highlight cycle");
        // A null Frames array also fails this pattern and gets the same error.
        if(document.Version != Version || document.Frames is not { Length: >= 1 and <= MaximumFrames } frames) {
            throw new InvalidDataException($"Map highlight cycle requires version {Version} and 1-{MaximumFrames} frames.");
        }
        int[] durations = new int[frames.Length];
        RgbColor[] highlights = new RgbColor[frames.Length];
        for(int frame = 0; frame < durations.Length; frame++) {
            MapPaletteCycleFrame value = frames[frame];
            if(value is not { DurationTicks: >= 1 and <= MaximumDuration }) {
                throw new InvalidDataException($"Map highlight frame {frame} requires 1-{MaximumDuration} ticks.");
            }
            durations[frame] = value.DurationTicks;
            PaletteRgb5 highlight = value.Highlight;
            // Each component must fit the five-bit range before conversion; a null colour is
            // rejected here as well.
            if(highlight is null || highlight.Red < 0 || highlight.Red > PaletteRgb5.MaximumComponent || highlight.Green < 0 || highlight.Green > PaletteRgb5.MaximumComponent || highlight.Blue < 0 || highlight.Blue > PaletteRgb5.MaximumComponent) {
                throw new InvalidDataException($"Map highlight frame {frame}'s highlight colour requires RGB components from 0 to {PaletteRgb5.MaximumComponent}.");
            }
            highlights[frame] = highlight.ToRgbColor();
        }
        // durations[i] and highlights[i] describe the same frame.
        return new MapPaletteCycle(durations, highlights);
    }

    /// <summary>
    /// Serializes with the same ArtworkJson options that Read parses with.
    /// </summary>
    public static void Write(Stream json, MapPaletteCycleDocument document)
        => json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<MapPaletteCycleDocument>(ArtworkJson.Options)));
}
