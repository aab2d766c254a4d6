/*
 * Holds the sprite-sheet frame names for the game-over screen: fixed names for the egg and page,
 * and a table from each listed baby frame to its name.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.GameOver.Artwork;

public static partial class GameOverPresentationDefinitions
{
    /// <summary>
    /// DrawEgg looks up this frame and draws it at BabyAnchor with standard shading.
    /// </summary>
    public const string EggFrame = "Egg";
    public const string PageFrame = "GameOver.Page";

    /// <summary>
    /// Only Closed, Middle and Open have frame names here.
    /// </summary>
    internal static readonly IdentityTable<GameOverBabyFrame, string> BabyFrameNames = new(new Dictionary<GameOverBabyFrame, string> { [GameOverBabyFrame.Closed] = "Baby.Closed", [GameOverBabyFrame.Middle] = "Baby.Middle", [GameOverBabyFrame.Open] = "Baby.Open" });
}
