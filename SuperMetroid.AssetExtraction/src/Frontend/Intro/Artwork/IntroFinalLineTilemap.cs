/*
 * Loads the intro's final-line map from JSON as a flat array of 128 tiles, after checking the
 * version and the exact cell count. Write serializes a document back with the same artwork JSON
 * options. The record defines the document shape, and the format class holds the constants both
 * sides check against.
 */
using System;
using System.IO;
using System.Text.Json;

using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

public sealed partial class IntroFinalLineTilemap :
    IStateGraphNode
{
    private readonly BackgroundTile[] tiles;

    private IntroFinalLineTilemap(
        BackgroundTile[] tiles) =>
        this.tiles = tiles;

    /// <summary>
    /// The array converts to read-only memory without a copy, so callers see the loaded tiles
    /// directly but cannot change them.
    /// </summary>
    public ReadOnlyMemory<BackgroundTile> Tiles => tiles;

    public static IntroFinalLineTilemap Load(Stream json)
    {
        Ensure.NotNull(json);
        var document = JsonAssetDocument.Read<IntroFinalLineTilemapDocument>(json, ArtworkJson.Options, "final-line map");
        if (document.Version != IntroFinalLineTilemapFormat.Version ||
            document.Cells is not { Length: IntroFinalLineTilemapFormat.CellCount })
            throw new InvalidDataException("Final-line map requires 128 ordered cells.");
        var tiles = new BackgroundTile[IntroFinalLineTilemapFormat.CellCount];
        // Each cell is converted in document order with a label carrying its index, for example
        // cell 127 for the last of 128.
        for (var tile = 0; tile < tiles.Length; tile++) tiles[tile] = document.Cells[tile].Placement($"Final-line map cell {tile}");
        return new IntroFinalLineTilemap(tiles);
    }

    public static void Write(Stream json, IntroFinalLineTilemapDocument document)
    {
        Ensure.NotNull(json);
        json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<IntroFinalLineTilemapDocument>(ArtworkJson.Options)));
    }
}

public sealed partial record IntroFinalLineTilemapDocument :
    IStateGraphNode
{
    /// <summary>The tilemap layout version.</summary>
    public required int Version { get; init; }
    /// <summary>
    /// Load requires exactly CellCount entries here, in order.
    /// </summary>
    public required RoomBackgroundTilemapCell[] Cells { get; init; }
}

public static partial class IntroFinalLineTilemapFormat
{
    /// <summary>
    /// CellCount is 32 × 4 = 128.
    /// </summary>
    public const int Version = 1, Columns = 32, Rows = 4, CellCount = Columns * Rows;
    public const string FileName = "intro-final-line.json";
}
