using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Reads and writes a blend-map file: named PictureMaps, each holding whether a pixel is masked in.
/// </summary>
/// <remarks>
/// JSON; each of a map's <c>Size.Y</c> <c>Rows</c> entries run-length encodes that row's masked pixels
/// as pairs of (index, length), so a row is a handful of pairs rather than <c>Size.X</c> booleans.
/// Decoding restores the dense booleans.
/// </remarks>
internal static partial class BlendMapFile
{
    // Increase Version whenever the body's field types, names, or nesting change, so an archive written by an
    // older program fails with an IOException rather than a mis-typed read.
    internal const int Version = 2;

    internal const string Extension = ".blendmap";

    /// <summary>
    /// Disallowing unmapped members makes any unknown JSON property fail the read instead of being
    /// silently dropped.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
        WriteIndented = false,
    };

    /// <summary>Serialises named mask maps.</summary>
    internal static byte[] Encode(List<KeyValuePair<string, PictureMap<bool>>> maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        var outMaps = new Dictionary<string, MapDocument>(StringComparer.Ordinal);
        // Names are compared ordinally, so names differing only in case are distinct maps, while
        // an exact repeat throws.
        foreach (var (name, map) in maps)
            if (!outMaps.TryAdd(name, Encoded(Ensure.NotNull(map, nameof(map)))))
                throw new ArgumentException($"Blend map {name} is named twice.", nameof(maps));
        return JsonSerializer.SerializeToUtf8Bytes(new Document(Version, outMaps), AssetExtractionJson.Info<Document>(Options));
    }

    // Rows: one entry per picture row; each a run-length encoding of its masked pixels as alternating offset,
    // length pairs, so a WxH map is Height entries rather than W*H.
    private static MapDocument Encoded(PictureMap<bool> map)
    {
        Extent16<ImagePixels> size = map.Size;
        ReadOnlySpan<bool> pixels = map.Values;
        var rows = new int[size.Y][];
        var masked = new List<int>();
        for (var y = 0; y < size.Y; y++)
        {
            masked.Clear();
            var row = pixels.Slice(y * size.X, size.X);
            for (var x = 0; x < row.Length; x++)
                if (row[x])
                {
                    var start = x;
                    // This leaves x on the first unmasked pixel, or at the row's end, so the
                    // loop's own increment skips only a pixel already known to be unmasked. For
                    // example, row F,T,T,F,T encodes as [1,2,4,1].
                    while (x < row.Length && row[x])
                        x++;
                    masked.Add(start);
                    masked.Add(x - start);
                }
            // This copies the runs, so clearing the shared list for the next row leaves this row
            // intact. A row with no masked pixels stores an empty array, never null, which
            // decoding requires.
            rows[y] = masked.ToArray();
        }
        return new MapDocument(size, rows);
    }

    /// <summary>Decodes an archive's mask maps.</summary>
    /// <param name="name">The archive's name, for the exception.</param>
    internal static Dictionary<string, PictureMap<bool>> Decode(byte[] bytes, string name)
    {
        var document = JsonAssetDocument.Read<Document>(new MemoryStream(bytes, writable: false), Options, $"blend maps {name}");
        // The version is checked before the body, so a file from another format revision is
        // reported as that, not as malformed maps.
        if (document.Version != Version)
            throw new InvalidDataException($"Blend maps {name} have revision {document.Version}, not {Version}."); // version guard
        if (document.Maps == null)
            throw new InvalidDataException($"Blend maps {name} list no maps.");
        var maps = new Dictionary<string, PictureMap<bool>>(StringComparer.Ordinal);
        foreach (var (map, encoded) in document.Maps)
            maps.Add(map, Decoded($"{name} map {map}", encoded));
        return maps;
    }

    private static PictureMap<bool> Decoded(string name, MapDocument map)
    {
        Extent16<ImagePixels> size = map.Size;
        if (map.Rows == null || map.Rows.Length != size.Y)
            throw new InvalidDataException($"Blend map {name} does not hold {size.Y} rows, the height of its picture.");
        var pixels = new bool[size.X * size.Y];
        for (var y = 0; y < size.Y; y++)
        {
            var runs = map.Rows[y] ?? throw new InvalidDataException($"Blend map {name} has no row {y}.");
            if (runs.Length % 2 != 0)
                throw new InvalidDataException($"Blend map {name} row {y} ends inside a run.");
            var last = 0; // runs must be ordered and non-overlapping
            for (var pair = 0; pair < runs.Length; pair += 2)
            {
                var start = runs[pair];
                var length = runs[pair + 1];
                // Because last starts at 0, a negative start is rejected too. A run may begin
                // exactly where the previous one ended, but not before it, and a zero-length run
                // is refused.
                if (start < last || length <= 0 || start + length > size.X)
                    throw new InvalidDataException($"Blend map {name} row {y} has run ({start}, {length}) outside its {size.X} pixels, overlapping or out of order.");
                // The run's first pixel is at y * width + start in the dense row-major array.
                pixels.AsSpan(y * size.X + start, length).Fill(true);
                last = start + length;
            }
        }
        return new PictureMap<bool>(size, pixels);
    }

    /// <summary>The file's body: its format version and its maps by name.</summary>
    internal sealed record Document(int Version, Dictionary<string, MapDocument> Maps);

    /// <summary>One map: the picture's size and, per row, its masked runs.</summary>
    internal sealed record MapDocument(Extent16<ImagePixels> Size, int[][] Rows);
}
