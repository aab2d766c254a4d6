/*
 * Defines the JSON document of the Zebes reveal's actor starting positions and reads and writes
 * it. Read deserializes with the artwork JSON options and turns JSON errors or a null document
 * into InvalidDataException. It rejects any version other than the format's and a missing Actors
 * array, checks that each non-null placement's X and Y pass IsSigned, and then wraps the array in
 * CeresRevealActorPlacements. Write serializes with the same options and does not check the
 * version.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>The committed per-actor starting positions of the Zebes reveal's actors. See ceres-zebes-reveal-actors.json.</summary>
public sealed partial record CeresRevealActorLayoutDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required CeresRevealActorPlacement[] Actors { get; init; }
}

public static partial class CeresRevealActorLayoutFormat
{
    /// <summary>
    /// Read refuses any document whose Version differs from this value; a file carrying Version 3,
    /// for example, throws.
    /// </summary>
    public const int Version = 4;

    /// <summary>The name of the committed file holding the Zebes reveal's actor starting positions.</summary>
    public const string FileName = "ceres-zebes-reveal-actors.json";
}

/// <summary>Reads and writes the committed per-actor starting positions for the Zebes reveal.</summary>
public static partial class CeresRevealActorLayoutFile
{
    public static CeresRevealActorPlacements Read(Stream json)
    {
        Ensure.NotNull(json);

        CeresRevealActorLayoutDocument document;

        try
        {
            document = JsonSerializer.Deserialize(json, AssetExtractionJson.Info<CeresRevealActorLayoutDocument>(ArtworkJson.Options))
                       ?? throw new InvalidDataException("Ceres reveal actor layout is null.");
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException("Invalid Ceres reveal actor layout JSON.", exception);
        }

        // A mismatched version and an absent Actors array both end here, in the same exception.
        if (document.Version != CeresRevealActorLayoutFormat.Version || document.Actors is null)
        {
            throw new InvalidDataException("Ceres reveal requires a placement for each of its seven actors.");
        }

        foreach (var placement in document.Actors)
        {
            // Null entries are not checked here; they are handed on to CeresRevealActorPlacements
            // unchanged.
            if (placement is null)
            {
                continue;
            }

            // Both coordinates must pass IsSigned, and the first placement that fails names its
            // Role in the message.
            if (!CeresActorScreenCoordinate.IsSigned(placement.X) || !CeresActorScreenCoordinate.IsSigned(placement.Y))
            {
                throw new InvalidDataException($"The Zebes reveal's {placement.Role} actor must start at signed screen-pixel coordinates.");
            }
        }

        return new CeresRevealActorPlacements(document.Actors);
    }

    public static void Write(Stream json, CeresRevealActorLayoutDocument document)
    {
        Ensure.NotNull(json);
        // The whole document is serialized to a byte array first, so the stream is left untouched
        // if serialization throws.
        var bytes = JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<CeresRevealActorLayoutDocument>(ArtworkJson.Options));

        json.Write(bytes);
    }
}
