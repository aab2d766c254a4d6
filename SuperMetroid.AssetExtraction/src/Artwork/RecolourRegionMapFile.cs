using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Recolour-region maps in the compressed artwork archive.</summary>
/// <remarks>
/// Each map assigns every pixel of a picture the index of the colour region that repaints it, stored as run lengths along its
/// rows.
/// </remarks>
internal static partial class RecolourRegionMapFile
{
    /// <summary>The maps' revision.</summary>
    internal const int Version = 2;

    /// <summary>The file extension.</summary>
    internal const string Extension = ".regions";

    /// <summary>Serialize maps under their artifacts' names.</summary>
    /// <remarks>The maps are written in the order they are listed.</remarks>
    internal static byte[] Encode(List<KeyValuePair<string, PictureMap<int>>> maps)
    {
        Ensure.NotNull(maps, "maps");
        // Ordinal comparison keeps tags that differ only in case apart.
        Dictionary<string, MapDocument> encoded = new(StringComparer.Ordinal);
        foreach ((string tag, PictureMap<int> map) in maps)
        {
            Ensure.NotNull(map, nameof(map));
            // A second map under the same tag is rejected rather than replacing the first.
            if (!encoded.TryAdd(tag, Encoded(tag, map)))
            {
                throw new ArgumentException($"Recolour-region map {tag} is named twice.", nameof(maps));
            }
        }

        // The maps' order does not affect the output beyond the dictionary's own enumeration.
        return JsonSerializer.SerializeToUtf8Bytes(new Document(Version, encoded), AssetExtractionJson.Info<Document>(Options));
    }

    /// <summary>Serialize a map into run lengths along its rows.</summary>
    /// <remarks>
    /// A pair reads as <c>(region, length)</c>.
    /// </remarks>
    private static MapDocument Encoded(string tag, PictureMap<int> map)
    {
        Extent16<ImagePixels> size = map.Size;
        ReadOnlySpan<int> values = map.Values;
        int[][] rows = new int[size.Y][];
        List<int> row = [];
        for (int y = 0; y < size.Y; y++)
        {
            // One buffer serves every row and is cleared here; the copy at the end of the row
            // keeps each row's runs separate.
            row.Clear();
            ReadOnlySpan<int> line = values.Slice(y * size.X, size.X);
            int start = 0;
            // x runs one past the last pixel so the final run is written out. For example, row [3,
            // 3, 5] becomes [3, 2, 5, 1]. A zero-width row yields no runs.
            for (int x = 1; x <= line.Length; x++)
            {
                // The bound is tested first so line[x] is never read past the row's end.
                if (x >= line.Length || line[x] != line[start])
                {
                    // Negative regions are refused here just as the decoder refuses them.
                    if (line[start] < 0)
                    {
                        throw new ArgumentException($"Pixel ({start}, {y}) of recolour-region map {tag} lies in region {line[start]}, below zero.", nameof(map));
                    }
                    row.Add(line[start]);
                    row.Add(x - start);
                    start = x;
                }
            }
            rows[y] = [.. row];
        }
        return new MapDocument(size, rows);
    }

    /// <summary>Recover maps from their serialization.</summary>
    /// <exception cref="InvalidDataException"><paramref name="bytes"/> is not such a serialization.</exception>
    internal static Dictionary<string, PictureMap<int>> Decode(byte[] bytes, string name)
    {
        Document document = JsonAssetDocument.Read<Document>(new MemoryStream(bytes, writable: false), Options, $"recolour-region maps {name}");
        // The revision is checked before any map is read, so a different layout is never misread.
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Recolour-region maps {name} have revision {document.Version}, not {Version}.");
        }
        // Maps is null when the document omits it.
        if (document.Maps is null)
        {
            throw new InvalidDataException($"Recolour-region maps {name} list no maps.");
        }

        Dictionary<string, PictureMap<int>> maps = new(StringComparer.Ordinal);
        foreach ((string tag, MapDocument map) in document.Maps)
        {
            maps.Add(tag, Decoded($"{name} map {tag}", map));
        }

        return maps;
    }

    /// <summary>Recover a map from its run lengths, catching any corruption.</summary>
    private static PictureMap<int> Decoded(string name, MapDocument map)
    {
        Extent16<ImagePixels> size = map.Size;
        // There must be exactly one row per pixel of height.
        if (map.Rows is null || map.Rows.Length != size.Y)
        {
            throw new InvalidDataException($"Recolour-region map {name} does not hold {size.Y} rows, the height of its picture.");
        }

        int[] values = new int[size.X * size.Y];
        for (int y = 0; y < size.Y; y++)
        {
            int[] row = map.Rows[y] ?? throw new InvalidDataException($"Recolour-region map {name} has no row {y}.");
            if (row.Length % 2 != 0)
            {
                throw new InvalidDataException($"Recolour-region map {name} row {y} ends inside a run.");
            }
            int x = 0;
            for (int i = 0; i < row.Length; i += 2)
            {
                int region = row[i];
                int length = row[i + 1];
                // Every run must be positive and stay inside its row, so Fill never spills into
                // the next row.
                if (region < 0 || length <= 0 || x + length > size.X)
                {
                    throw new InvalidDataException($"Recolour-region map {name} row {y} has run ({region}, {length}) at {x}, outside its {size.X} pixels or regions.");
                }
                values.AsSpan(y * size.X + x, length).Fill(region);
                x += length;
            }
            // The runs must cover the row exactly; a short row would leave pixels in region zero.
            if (x != size.X)
            {
                throw new InvalidDataException($"Recolour-region map {name} row {y} covers {x} of its {size.X} pixels.");
            }
        }

        return new PictureMap<int>(size, values);
    }

    /// <summary>
    /// Unknown properties fail reading instead of being ignored.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = false
    };

    /// <summary>Stored revision, with the maps under their artifacts' names.</summary>
    internal sealed record Document(int Version, Dictionary<string, MapDocument> Maps);

    /// <summary>Stored picture size with its rows.</summary>
    internal sealed record MapDocument(Extent16<ImagePixels> Size, int[][] Rows);
}
