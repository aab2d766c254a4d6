using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>A Samus suit set's 16-colour sub-palette.</summary>
public static partial class SamusSuitColorFormat
{
    /// <summary>
    /// Sixteen colours per suit set, one full sub-palette each.
    /// </summary>
    public const int ColorsPerSuit = 16;
}
