namespace SuperMetroid.AssetExtraction.Video;

/// <summary>
/// Names the positions at which gameplay's starting colours are read back out of its
/// colour image.
/// </summary>
internal static partial class GameplayColourPositionDefinitions
{
    internal const int RoomBackdrop = 0;

    /// <summary>
    /// Sprite palettes fill the second half of CGRAM.
    /// </summary>
    internal const int SpriteSetsFirst = 128;
    internal const int SetsColours = 128;

    internal const int SetColours = 16;
    /// <summary>
    /// The suit, projectile and beam palettes lie at rows 12, 13 and 14 inside the sprite-set
    /// range.
    /// </summary>
    internal const int SamusSuitFirst = 192;
    internal const int SamusBeamsFirst = 224;
    internal const int EnemyProjectilesFirst = 208;
}
