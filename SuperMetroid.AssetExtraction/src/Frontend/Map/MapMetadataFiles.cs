/*
 * Converts map artwork data into JSON documents and reads them back with validation. The highlight
 * path reads a palette cycle from the artwork bytes and stores each frame's hold in ticks as a
 * versioned document. Its Read rebuilds a MapHighlightCycle only when the version matches and
 * every frame holds at least one tick. The landmark path checks a JSON marker map against the id
 * list from Ids, rejecting missing ids or out-of-range coordinates, and writes documents with the
 * same serializer options.
 */
using System.Runtime.InteropServices;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

[StateGraph]
public sealed partial record MapHighlightTimingDocument
{
    public required int Version { get; init; }
    public required int[] DurationTicks { get; init; }
}

public static partial class MapHighlightTimingFile
{
    public const string FileName = "map-highlight-cycle.json";
    /// <summary>
    /// Extract writes this number and Read accepts no other, so documents with a different version
    /// are rejected rather than migrated.
    /// </summary>
    public const int Version = 3;

    internal static byte[] Extract(byte[] artwork)
    {
        var stream = new MemoryStream(artwork, writable: false);
        var cycle = MapPaletteCycleFile.Read(stream);

        // DurationTicks gets one entry per cycle frame, in frame order; a three-frame cycle gives
        // a three-element array whose index i is frame i's hold.
        var document = new MapHighlightTimingDocument
        {
            Version = Version,
            DurationTicks = Enumerable.Range(0, cycle.Timing.FrameCount)
                .Select(frame => cycle.Timing.Duration(MapHighlightFrame.At(frame)))
                .ToArray(),
        };

        return JsonSerializer.SerializeToUtf8Bytes(document,
            AssetExtractionJson.Info<MapHighlightTimingDocument>(ArtworkJson.Options));
    }

    public static MapHighlightCycle Read(Stream json)
    {
        var document = JsonAssetDocument.Read<MapHighlightTimingDocument>(
            json, ArtworkJson.Options, "map highlight cycle");
        // An empty array is rejected, so a returned cycle always has at least one frame.
        if (document.Version != Version ||
            document.DurationTicks is null || document.DurationTicks.Length < 1)
        {
            throw new InvalidDataException(
                $"Map highlight cycle requires version {Version} and at least one frame.");
        }
        for (var frame = 0; frame < document.DurationTicks.Length; frame++)
        {
            if (document.DurationTicks[frame] < 1)
            {
                throw new InvalidDataException(
                    $"Map highlight frame {frame} requires a hold of at least one tick.");
            }
        }

        // ToArray copies first, so the wrapped immutable array does not share storage with the
        // deserialized document.
        return new MapHighlightCycle(
            ImmutableCollectionsMarshal.AsImmutableArray(
                document.DurationTicks.ToArray()));
    }
}

[StateGraph(false)]
public static partial class MapLandmarkFile
{
    public static MapLandmarkPositions Read(Stream json)
    {
        MapLandmarkDocument document;
        // Malformed JSON is rethrown as InvalidDataException, like the checks below, with the
        // parser error kept as the inner exception.
        try
        {
            document = JsonAssetDocument.Read<MapLandmarkDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException error)
        {
            throw new InvalidDataException("Invalid map landmark layout JSON.", error);
        }

        var ids = Ids().ToArray();
        // Together with the per-id lookup below, an exact count means no unknown key can slip in
        // as long as Ids yields distinct values.
        if (document.Version != 2 ||
            document.Markers is null || document.Markers.Count != ids.Length)
        {
            throw new InvalidDataException(
                $"Map landmarks require version {2} and every known marker.");
        }
        foreach (var id in ids)
        {
            // Only upper bounds are tested: X=512 or Y=256 fails, while X=511, Y=255 passes.
            if (!document.Markers.TryGetValue(id, out var position) ||
                position.X > 511 || position.Y > 255)
            {
                throw new InvalidDataException(
                    $"Map landmark {id} requires X=0..511 and Y=0..255.");
            }
        }

        // The copy uses an ordinal comparer, so landmark lookups are case-sensitive whatever
        // comparer the deserializer used.
        return new MapLandmarkPositions(
            new Dictionary<string, Position16<MapPixels>>(document.Markers, StringComparer.Ordinal));
    }

    public static void Write(Stream json, MapLandmarkDocument document)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<MapLandmarkDocument>(ArtworkJson.Options));
        json.Write(bytes);
    }

    /// <summary>
    /// Order is each area's boss markers, then its elevators for Zebes areas, with the gunship
    /// last; Read checks ids in this order.
    /// </summary>
    internal static IEnumerable<string> Ids()
    {
        foreach (var area in AreaIds.All)
        {
            foreach (var marker in MapLandmarks.BossMarkers(area))
            {
                yield return marker.Id;
            }
            if (AreaIds.IsZebes(area, out var zebes))
            {
                foreach (var elevator in MapLandmarks.Elevators(zebes))
                {
                    yield return elevator.Id;
                }
            }
        }
        yield return "Crateria.Gunship";
    }
}
