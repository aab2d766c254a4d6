/*
 * Twelve internal segments: left and right runs at low and high tide, with a stride variant on low
 * tide only, followed by two escape runs, a stationary pose and three thanking segments.
 */
namespace SuperMetroid.Core.Enemies.Animals;

internal enum EscapeEtecoonSegment
{
    RunningLeftLowTide,
    RunningLeftLowTideStride,
    RunningLeftHighTide,
    RunningRightLowTide,
    RunningRightLowTideStride,
    RunningRightHighTide,
    RunningForEscape,
    RunningForEscapeStride,
    Stationary,
    ExpressGratitudeThenEscape,
    ThankingSteps,
    ThankingLook
}
