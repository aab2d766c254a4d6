/*
 * Fixed version number and file name for the intro scientist sprite JSON file.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

public static partial class IntroScientistSpriteFormat
{
    public const int Version = 2;
    public const string FileName = "intro-scientist-baby-sprites.json";
}
