/*
 * Adds a FadeLevels property to RgbColor, built by FadeLevelColour.Of each read.
 */
namespace SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Assets;

public static partial class RgbColorFadeLevels
{
    extension(RgbColor colour)
    {
        public FadeLevelColour FadeLevels => FadeLevelColour.Of(colour);
    }
}
