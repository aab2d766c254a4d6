/*
 * Maps each game-over baby colouring to a fixed string key and wraps that key in a PictureShade,
 * so callers get a shade from the colouring alone.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.Core.Frontend.GameOver.Artwork;

/// Portable keys for the colourings of the game-over baby.
public static partial class GameOverBabyShades
{
    private static readonly IdentityTable<GameOverBabyColouring, string> ColourKeys =
        new(new Dictionary<GameOverBabyColouring, string>
        {
            [GameOverBabyColouring.Idle] = "GameOverBabyIdle",
            [GameOverBabyColouring.ClosedCry] = "GameOverBabyClosedCry",
            [GameOverBabyColouring.MiddleCry] = "GameOverBabyMiddleCry",
            [GameOverBabyColouring.OpenCry] = "GameOverBabyOpenCry",
        });

    /// <summary>
    /// Builds a new PictureShade on every call from the key found in ColourKeys.
    /// </summary>
    public static PictureShade Colours(GameOverBabyColouring colours)
        => new(ColourKeys[colours]);
}
