/*
 * Reads and writes the checked-in Ceres destruction actor layout as JSON. Read deserializes the
 * document and turns malformed JSON or a null document into InvalidDataException. It then rejects
 * a version other than the format's or a missing actor array, checks X and Y of every non-null
 * placement, and hands the array to CeresDestructionActorPlacements. Write serializes with the
 * same type info and options and does no validation.
 */
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

internal static partial class CeresActorScreenCoordinate
{
    /// <summary>
    /// A coordinate passes only if wrapping it onto the axis and reading it back as signed gives
    /// the same value, so any value outside the axis's signed range fails.
    /// </summary>
    internal static bool IsSigned(int pixels) => CoordinateAxis.AsSigned(CoordinateAxis.Wrap(pixels)) == pixels;
}

/// <summary>
/// A checked-in Ceres destruction setup keeps actor placement out of the work asset: an actor is
/// mechanics data that transform and artwork work consume rather than contain. Decoding and encoding
/// bind nothing and normalize nothing, so the file carries SNES addresses exactly and an edit to one
/// changes nothing else.
/// </summary>
public sealed partial record CeresDestructionActorLayoutDocument
{
    public required int Version { get; init; }

    public required CeresDestructionActorPlacement[] Actors { get; init; }
}

public static partial class CeresDestructionActorLayoutFormat
{
    public const int Version = 3;

    public const string FileName = "ceres-destruction-actors.json";
}

public static partial class CeresDestructionActorLayoutFile
{
    public static CeresDestructionActorPlacements Read(Stream json)
    {
        Ensure.NotNull(json);
        CeresDestructionActorLayoutDocument document;
        try
        {
            document = JsonSerializer.Deserialize<CeresDestructionActorLayoutDocument>(
                    json, AssetExtractionJson.Info<CeresDestructionActorLayoutDocument>(ArtworkJson.Options)) ??
                throw new InvalidDataException("Ceres destruction actor layout is null.");
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException("Invalid Ceres destruction actor layout JSON.", exception);
        }

        // A wrong version and a null actor array share one message; the number of actors is not
        // checked here.
        if (document.Version != CeresDestructionActorLayoutFormat.Version || document.Actors is null)
        {
            throw new InvalidDataException("Ceres destruction requires a placement for each of its three actors.");
        }

        foreach (var placement in document.Actors)
        {
            // Null entries skip this check and go on unchanged to the placements constructor.
            if (placement is not null
                && (!CeresActorScreenCoordinate.IsSigned(placement.X)
                    || !CeresActorScreenCoordinate.IsSigned(placement.Y)))
            {
                throw new InvalidDataException(
                    $"The Ceres destruction's {placement.Role} actor must start at signed screen-pixel coordinates.");
            }
        }

        return new CeresDestructionActorPlacements(document.Actors);
    }

    public static void Write(Stream json, CeresDestructionActorLayoutDocument document)
    {
        Ensure.NotNull(json);
        var bytes = JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<CeresDestructionActorLayoutDocument>(ArtworkJson.Options));
        // Writes at the stream's current position and leaves the stream open for the caller.
        json.Write(bytes);
    }
}
