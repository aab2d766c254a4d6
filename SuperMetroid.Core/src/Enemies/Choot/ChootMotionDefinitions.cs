/*
 * Holds fixed Choot motion values: the ascent's speed-curve step and the activation distance.
 */
namespace SuperMetroid.Core.Enemies.Choot;

internal static partial class ChootMotionDefinitions
{
    internal static readonly QuadraticSpeedCurvePlace AscentStep =
        QuadraticSpeedCurvePlace.FromMarks(2);

    internal const int ActivationDistance = 80;
}
