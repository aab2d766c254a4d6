/*
 * Names two segments of the rainbow beam artwork; FirstColour is zero and so is the default value.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

internal enum MotherBrainRainbowBeamSegment
{
    FirstColour,
    HueCycle,
}
