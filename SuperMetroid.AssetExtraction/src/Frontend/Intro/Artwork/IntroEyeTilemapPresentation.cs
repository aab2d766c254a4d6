/*
 * Loads a drawing of the opening eye from JSON and stores it as one six-tile array per eye frame.
 * The document must have version 1 and exactly four frame entries, and each entry must name
 * exactly one known eye by its ID. Load builds and checks the dictionary, FrameTiles reads from
 * it, and Write serializes a document back with the same artwork JSON options.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Collections.Generic;

using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

public sealed partial class IntroEyeTilemapPresentation :
    IStateGraphNode
{
    /// <summary>
    /// Keyed by eye. After a successful Load, each value holds exactly six tiles and every eye
    /// listed in IntroEyeTilemapFormat.Eyes has an entry.
    /// </summary>
    internal readonly Dictionary<IntroEyeFrame, BackgroundTile[]> frames;

    private IntroEyeTilemapPresentation(Dictionary<IntroEyeFrame, BackgroundTile[]> frames) =>
        this.frames = frames;

    internal ReadOnlySpan<BackgroundTile> FrameTiles(IntroEyeFrame eye)
    {
        // An eye with no entry throws rather than giving back an empty span.
        if (!frames.TryGetValue(eye, out var tiles)) throw new ArgumentOutOfRangeException(nameof(eye));
        return tiles;
    }

    public static IntroEyeTilemapPresentation Load(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<IntroEyeTilemapDocument>(json, ArtworkJson.Options, "opening eye tilemap");
        // Duplicates are rejected later, so four entries that pass that check are four distinct
        // eyes.
        if (document.Version != 1 || document.Frames is not { Length: 4 })
            throw new InvalidDataException("Opening eye tilemap requires four ordered frames.");
        var frames = new Dictionary<IntroEyeFrame, BackgroundTile[]>();
        foreach (var source in document.Frames)
        {
            // Compares each known eye's FrameId with the entry's Id. A null entry compares against
            // a null Id and normally matches nothing.
            var matching = IntroEyeTilemapFormat.Eyes.Where(eye => IntroEyeTilemapFormat.FrameId(eye) == source?.Id).ToArray();
            // TryAdd stores an empty array before it is filled, so a second entry for the same eye
            // fails here instead of overwriting the first.
            if (source is not { Cells.Length: 6 } || matching.Length != 1 || !frames.TryAdd(matching[0], new BackgroundTile[6]))
                throw new InvalidDataException($"Opening eye drawing {source?.Id} needs the stable ID of an eye not already drawn, and six cells.");
            var tiles = frames[matching[0]];
            // Fills the stored array in place. Each cell gets a label naming its frame and cell
            // index.
            for (var index = 0; index < tiles.Length; index++) tiles[index] = source.Cells[index].Placement($"Opening eye frame {matching[0]} cell {index}");
        }
        // Catches known eyes that were never drawn, for example if Eyes lists more than the four
        // entries.
        if (IntroEyeTilemapFormat.Eyes.Any(eye => !frames.ContainsKey(eye))) throw new InvalidDataException("Opening eye tilemap requires a drawing of every eye.");
        return new IntroEyeTilemapPresentation(frames);
    }

    public static void Write(Stream json, IntroEyeTilemapDocument document)
    {
        Ensure.NotNull(json);
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<IntroEyeTilemapDocument>(ArtworkJson.Options)));
    }
}
