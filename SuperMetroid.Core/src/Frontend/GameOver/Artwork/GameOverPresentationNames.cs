/*
 * Maps a game-over baby frame to its sprite name through the definitions lookup table.
 */
namespace SuperMetroid.Core.Frontend.GameOver.Artwork;

public static partial class GameOverPresentationNames
{
    public static string BabyFrameName(GameOverBabyFrame frame) => GameOverPresentationDefinitions.BabyFrameNames[frame];
}
