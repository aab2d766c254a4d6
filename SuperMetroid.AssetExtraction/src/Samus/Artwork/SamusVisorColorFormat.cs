namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>The six colours a Samus visor palette holds.</summary>
public static partial class SamusVisorColorFormat
{
    /// <summary>
    /// A visor palette holds six colours, not a full sub-palette.
    /// </summary>
    public const int ColorCount = 6;
}
