namespace SuperMetroid.AssetExtraction.Video;

using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

/// <summary>
/// Reads the sixteen-by-sixteen colour image of the live screen's colours: sixteen
/// palettes of sixteen colours, in CGRAM order.
/// </summary>
public static partial class GameplayColourImage
{
    /// <summary>
    /// The gameplay screen's colours, read back out of its colour image: the sprite sets',
    /// Samus's suit's and beams', and the enemy projectiles' colours, in CGRAM order.
    /// </summary>
    public static GameplayStartingColours Decode(ReadOnlySpan<RgbColor> image)
    {
        // The image must hold exactly 256 colours. Each range is copied out with ToArray, so the
        // result keeps none of the caller's span.
        Ensure.LengthEqual(image, CgramPalettes.ColorCount, nameof(image));
        // Sprite sets take colours 128-255, the suit 192-207, projectiles 208-223 and beams
        // 224-239. Beams are passed before projectiles, although they lie after them in CGRAM.
        return new GameplayStartingColours(
            image
                .Slice(
                    GameplayColourPositionDefinitions.SpriteSetsFirst,
                    GameplayColourPositionDefinitions.SetsColours)
                .ToArray(),
            image
                .Slice(
                    GameplayColourPositionDefinitions.SamusSuitFirst,
                    GameplayColourPositionDefinitions.SetColours)
                .ToArray(),
            image
                .Slice(
                    GameplayColourPositionDefinitions.SamusBeamsFirst,
                    GameplayColourPositionDefinitions.SetColours)
                .ToArray(),
            image
                .Slice(
                    GameplayColourPositionDefinitions.EnemyProjectilesFirst,
                    GameplayColourPositionDefinitions.SetColours)
                .ToArray());
    }
}
