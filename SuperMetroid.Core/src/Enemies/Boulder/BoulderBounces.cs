/*
 * Exposes the impact count and the per-impact restart speed from BoulderBounceDefinitions, and
 * rejects any impact index outside that table.
 */
namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>How many impacts precede the roll.</summary>
public static partial class BoulderBounces
{
    /// <summary>Three impacts before roll.</summary>
    public static int ImpactCount =>
        BoulderBounceDefinitions.ImpactRestarts.Length;

    public static QuadraticSpeedCurvePlace
        RestartPlace(int impactsSoFar)
    {
        // Valid indexes are 0 to 2, so callers must look up the restart before counting the impact
        // just made.
        if (impactsSoFar < 0 ||
            impactsSoFar
                >= BoulderBounceDefinitions.
                    ImpactRestarts.Length)
        {
            throw new ArgumentOutOfRangeException(
                nameof(impactsSoFar));
        }

        return BoulderBounceDefinitions.ImpactRestarts[
            impactsSoFar];
    }
}
