/*
 * Loads and saves the Mode 7 tile maps for the three Ceres destruction views as JSON, and declares
 * the sprite-frame document format used alongside them. Load passes the stream to Read, which
 * deserializes and validates the document. Load then packs the three views into one contiguous
 * byte buffer. Write serializes a map document with the same JSON options that Read uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>Version and file name of the serialized Ceres destruction sprite frames.</summary>
public static partial class CeresDestructionSpriteFormat
{
    public const int Version = 2;
    public const string FileName = "ceres-destruction-sprites.json";
}

public sealed partial record CeresDestructionSpriteDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}

/// <summary>The serialized Mode 7 tile maps for the three Ceres destruction views.</summary>
public static partial class CeresDestructionMapFormat
{
    public const int Version = 1;
    public const string FileName = "ceres-destruction-mode7-maps.json";
    public const int MapWidth = 32;
    public const int MapHeight = 24;
    public const int CellsPerView = MapWidth * MapHeight;
    public const int ViewCount = 3;
    /// <summary>
    /// 32 × 24 = 768 cells per view, times 3 views = 2304 bytes.
    /// </summary>
    public const int MapByteCount = CellsPerView * ViewCount;
}

public sealed partial record CeresDestructionMapDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required int Width { get; init; }
    public required int Height { get; init; }
    public required int[][] Views { get; init; }
}

/// <summary>Decodes the three 32x24 Mode 7 tile maps into one contiguous byte buffer.</summary>
public sealed partial class CeresDestructionMaps : IStateGraphNode
{
    private CeresDestructionMaps(byte[] views) => Views = views;
    /// <summary>
    /// View-major layout: view v occupies bytes v*768 through v*768+767.
    /// </summary>
    public ReadOnlyMemory<byte> Views { get; }

    public static CeresDestructionMaps Load(Stream json)
    {
        Ensure.NotNull(json, "json");
        var document = Read(json);
        var views = new byte[CeresDestructionMapFormat.MapByteCount];
        // Read has already confirmed exactly three views of 768 in-range values, so this loop
        // fills the whole buffer and the checked cast cannot overflow.
        for (var view = 0; view < document.Views.Length; view++)
            for (var cell = 0; cell < CeresDestructionMapFormat.CellsPerView; cell++)
                views[view * CeresDestructionMapFormat.CellsPerView + cell] = checked((byte)document.Views[view][cell]);

        return new CeresDestructionMaps(views);
    }

    /// <summary>
    /// The document is written as given, so Load reads it back only if it passes the checks in
    /// Read.
    /// </summary>
    public static void Write(Stream json, CeresDestructionMapDocument document)
    {
        Ensure.NotNull(json, "json");
        var bytes = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CeresDestructionMapDocument>(ArtworkJson.Options));
        json.Write(bytes);
    }

    private static CeresDestructionMapDocument Read(Stream json)
    {
        CeresDestructionMapDocument? document;
        // Malformed JSON is rethrown as InvalidDataException, so callers handle one exception type
        // for both bad syntax and bad content.
        try { document = JsonSerializer.Deserialize(json, AssetExtractionJson.Info<CeresDestructionMapDocument>(ArtworkJson.Options)); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid Ceres destruction map JSON.", exception); }
        if (document is null) throw new InvalidDataException("Ceres destruction map JSON is null.");
        if (document.Version != CeresDestructionMapFormat.Version || document.Width != CeresDestructionMapFormat.MapWidth ||
            document.Height != CeresDestructionMapFormat.MapHeight || document.Views is null || document.Views.Length != CeresDestructionMapFormat.ViewCount ||
            document.Views.Any(static view => view is null || view.Length != CeresDestructionMapFormat.CellsPerView || view.Any(static tile => unchecked((uint)tile) > byte.MaxValue)))
            throw new InvalidDataException("Ceres destruction requires three ordered 32x24 arrays of eight-bit tile indexes.");

        return document;
    }
}
