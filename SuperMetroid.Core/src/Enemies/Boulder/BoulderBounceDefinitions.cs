/*
 * Lists the bounce speeds a boulder restarts from after each successive impact; the list's length
 * also sets how many impacts come before rolling.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>Initial bounce speed restarts after each impact.</summary>
public static partial class BoulderBounceDefinitions
{
    internal static readonly
        QuadraticSpeedCurvePlace[] ImpactRestarts =
    [
        QuadraticSpeedCurvePlace.FromMarks(24),
        QuadraticSpeedCurvePlace.FromMarks(16),
        QuadraticSpeedCurvePlace.Start
    ];
}
