/*
 * Holds constants shared by extraction and loading: the artwork format version, three file names,
 * and the byte counts for drawing data and cover tiles.
 */
namespace SuperMetroid.AssetExtraction.Samus;

public static partial class SamusArmCannonArtworkFormat
{
    public const int Version = 10;
    public const string JsonFileName = "samus-arm-cannon.json";
    public const string ArtworkFileName = "samus-arm-cannon-artwork.json";
    public const string TileFileName = "samus-arm-cannon-tiles.png";

    public const int DrawingDataByteCount = 656;
    public const int CoverTileCount = 12;
    public const int CoverTileByteCount = 32;
}
