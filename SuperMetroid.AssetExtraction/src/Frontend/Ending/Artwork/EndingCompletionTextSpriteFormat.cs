/*
 * Constants fixing the format version number and the JSON file name of the completion-text sprite
 * document.
 */
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public static partial class EndingCompletionTextSpriteFormat
{
    public const int Version = 1;
    public const string FileName = "ending-completion-text-sprites.json";
}
