namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>Extracted logo artwork provided to the game project</summary>
public static partial class EndingLogoSpriteFormat
{
    /// <summary>
    /// Format version of the extracted logo sprite document stored under FileName.
    /// </summary>
    public const int Version = 1;

    public const string FileName = "ending-logo-sprites.json";
}
