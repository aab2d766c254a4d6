/*
 * Turns a JSON map of named placement keys into signed 16-bit charge-flare offsets, and writes
 * that map back out. Key builds each entry name from the running flag plus either a muzzle
 * direction key or "turning-" with a held-aim key. The extractor writes under the same Key, so
 * every written entry is one that loading looks for. The private Load parses the stream, rejects
 * duplicate property names, deserializes, then checks the version and the entry count against the
 * placement list for the requested source. It also checks that each expected key exists. Load
 * wraps the muzzle result in BeamFlarePlacements; LoadGrapple builds a grapple set instead.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.Core.Assets;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes named charge-flare pixel offsets, never copied tile or pixel bytes.</summary>
public static partial class ChargeFlarePlacementFile
{
    public const int Version = 3;
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true
    };

    /// <summary>
    /// Example: a running placement aimed at a muzzle direction yields "running-" followed by that
    /// direction's key. A standing turning placement yields "standing-turning-" followed by the
    /// held-aim key. Any other aim subtype throws.
    /// </summary>
    internal static string Key(ChargeFlarePlacement placement) =>
        (placement.Running ? "running" : "standing") + "-" + placement.Aim switch
        {
            SamusFlareAim.AtMuzzle muzzle => SamusProjectileDirectionKeys.Installed.Of(muzzle.Direction),
            SamusFlareAim.WhileTurning turning =>
                "turning-" + SamusTurningAimKeys.Installed.Of(turning.HeldAim),
            _ => throw new ArgumentException("A flare is placed at a muzzle or while turning.", nameof(placement))
        };

    public static BeamFlarePlacements Load(Stream json) => new(Load(json, ChargeFlareSource.Muzzle));

    public static ChargeFlarePlacements LoadGrapple(Stream json) =>
        ChargeFlarePlacements.Grapple(Load(json, ChargeFlareSource.Grapple));

    private static Dictionary<ChargeFlarePlacement, Offset16<RoomPixels>> Load(Stream json, ChargeFlareSource source)
    {
        ChargeFlarePlacementDocument text;
        try
        {
            // The parsed document is disposed when the try block ends, after deserialization has
            // finished reading from its root element.
            using var document = JsonDocument.Parse(json);
            // Duplicates are checked on the raw element tree first, by ordinal name comparison and
            // outside arrays, so a repeated placement key is rejected before it can reach the
            // offsets dictionary.
            ValidateUnique(document.RootElement);
            text = JsonSerializer.Deserialize<ChargeFlarePlacementDocument>(
                    document.RootElement,
                    AssetExtractionJson.Info<ChargeFlarePlacementDocument>(Options)) ??
                throw new InvalidDataException("Missing charge-flare placement document.");
        }
        catch (JsonException exception)
        {
            // JSON syntax and shape errors become InvalidDataException, so callers deal with one
            // exception type for any bad file.
            throw new InvalidDataException("Invalid charge-flare placement JSON.", exception);
        }
        catch (ArgumentOutOfRangeException exception)
        {
            // As the message states, an ArgumentOutOfRangeException raised while deserializing
            // means an offset does not fit in a signed 16-bit value.
            throw new InvalidDataException("A charge-flare placement offset is outside the signed 16-bit range.", exception);
        }

        var placements = ChargeFlarePlacements.Placements(source).ToArray();
        // Together, the count check here and the per-key lookup below force the file to hold
        // exactly the expected keys. Equal counts with every expected key present leave no room
        // for extras or gaps.
        if (text.Version != Version || text.Offsets is null || text.Offsets.Count != placements.Length)
            throw new InvalidDataException($"Charge-flare placement requires version {Version} and all standing/running directions.");

        var loaded = new Dictionary<ChargeFlarePlacement, Offset16<RoomPixels>>();
        foreach (var placement in placements)
        {
            string key = Key(placement);
            // A key that is present but holds JSON null counts as missing.
            if (!text.Offsets.TryGetValue(key, out var offset) || offset is null)
                throw new InvalidDataException($"Missing charge-flare placement {key}.");
            loaded.Add(placement, offset.Offset);
        }

        return loaded;
    }

    /// <summary>
    /// Uses the same options as reading: camelCase names and indented output. Unmapped members,
    /// which reading disallows, are not an issue when writing.
    /// </summary>
    public static byte[] Write(ChargeFlarePlacementDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<ChargeFlarePlacementDocument>(Options));

    private static void ValidateUnique(JsonElement element) =>
        JsonAssetDocument.RejectDuplicateProperties(element, StringComparer.Ordinal,
            _ => new InvalidDataException("Duplicate charge-flare placement property."),
            DuplicatePropertyScope.OutsideArrays);
}
