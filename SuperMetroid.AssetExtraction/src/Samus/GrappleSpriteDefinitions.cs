namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The grapple beam's endpoint and rope sprite inputs, named in source terms.
/// </summary>
public static partial class GrappleSpriteDefinitions
{
    public const string FileName = "grapple-sprites.json";
    public const int Version = 2;

    /// <summary>Every rope sprite frame runs for four game frames.</summary>
    public const int SegmentFrameCount = 4;
}
