/*
 * Reads and writes the JSON that maps each grapple swing direction to the frame it shows. Load
 * first requires an object root with no duplicate properties outside arrays. It then deserializes
 * with unknown members rejected and checks the version and the frame array. Finally it builds a
 * picture for every direction. Write serializes the same record with the same options, so Load can
 * read back the bytes that the extractor produces.
 */
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Grapple;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record GrappleSwingFrameDocument
{
    public required int Version { get; init; }
    public required int[] Frames { get; init; }
}

public static partial class GrappleSwingFrameFile
{
    /// <summary>
    /// Load rejects any document whose version is not exactly this value.
    /// </summary>
    public const int Version = 2;
    /// <summary>
    /// Camel case maps Version and Frames to "version" and "frames". Disallowing unmapped members
    /// makes deserialization throw a JsonException for unknown properties, which Load rethrows as
    /// InvalidDataException.
    /// </summary>
    static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true
    };

    public static InstalledGrappleSwingFrames Load(Stream json)
    {
        GrappleSwingFrameDocument document;
        try
        {
            using JsonDocument root = JsonDocument.Parse(json);
            // This is checked before the duplicate scan and deserialization, so arrays and scalars
            // at the root fail with this message.
            if (root.RootElement.ValueKind != JsonValueKind.Object)
                throw new InvalidDataException("Grapple swing frames require an object.");
            JsonAssetDocument.RejectDuplicateProperties(
                root.RootElement,
                StringComparer.Ordinal,
                static _ => new InvalidDataException("Duplicate Grapple swing-frame property."),
                DuplicatePropertyScope.OutsideArrays);
            document = JsonSerializer.Deserialize<GrappleSwingFrameDocument>(
                root.RootElement,
                AssetExtractionJson.Info<GrappleSwingFrameDocument>(Options))
                ?? throw new InvalidDataException("Missing Grapple swing frames.");
        }
        catch (JsonException exception)
        {
            // Wrapping the exception lets callers handle every malformed input as
            // InvalidDataException.
            throw new InvalidDataException("Invalid Grapple swing-frame JSON.", exception);
        }

        // Each frame is itself a direction number passed to FromNumber, so it must fall in
        // 0..Count-1. The null check catches an explicit "frames": null.
        if (document.Version != Version || document.Frames is null ||
            document.Frames.Length != GrappleSwingDirection.Count || document.Frames.Any(frame =>
                frame < 0 || frame >= GrappleSwingDirection.Count))
            throw new InvalidDataException(
                $"Grapple swing frames require version {Version} and {GrappleSwingDirection.Count} frame indices in 0..{GrappleSwingDirection.Count - 1}.");

        // Direction n gets the picture for direction Frames[n]. For example, Frames[3] = 5 makes
        // direction 3 show direction 5's picture.
        return new InstalledGrappleSwingFrames(GrappleSwingDirection.All.ToDictionary(
            direction => direction,
            direction => new GrappleSwingPicture(
                GrappleSwingDirection.FromNumber(document.Frames[direction.Number]))));
    }

    public static byte[] Write(GrappleSwingFrameDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<GrappleSwingFrameDocument>(Options));
}
