namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// FloorBytes works out to 512 * 1024 / 32 = 16384 bytes.
/// </summary>
public static partial class EndingArtworkExtentDefinitions
{
    /// <summary>One floor scene's 4bpp tile data, at 32 bytes a tile.</summary>
    public const int FloorBytes = 512 * 1024 / 32;

    /// <summary>The fixed area the flyaway tile map owns.</summary>
    public const int FlyawayMapDataBytes = 768;

    /// <summary>The screen's blank 16x16 tile.</summary>
    public const int FlyawayBlankTile = 140;
}
