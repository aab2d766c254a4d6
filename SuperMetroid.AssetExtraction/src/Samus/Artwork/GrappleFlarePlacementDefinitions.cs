/*
 * Holds the JSON file name used for grapple flare placement data.
 */
namespace SuperMetroid.AssetExtraction.Samus.Artwork;

public static partial class GrappleFlarePlacementDefinitions
{
    public const string FileName = "grapple-flare-placement.json";
}
