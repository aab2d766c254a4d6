namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Rulers worked out from Kraid's initial health. Nothing is a new fact: it
/// is <see cref="KraidHealthThresholdDefinitions.EighthCount"/> eighths of the
/// one shared scale.
/// </summary>
internal static partial class KraidHealthThresholds
{
    /// <summary>The given number of eighths of the initial health, rounding down (7322 -> 7320 at 8).</summary>
    public static int Eighths(int initialHealth, int eighths)
    {
        // Dividing first puts every band on one step and keeps the product within initial health.
        // For 7322, one eighth is 915 and seven eighths is 6405.
        return (Ensure.AtLeastZero(initialHealth, nameof(initialHealth))
                / KraidHealthThresholdDefinitions.EighthCount)
            * Ensure.BetweenInclusive(1, KraidHealthThresholdDefinitions.EighthCount, eighths, nameof(eighths));
    }
}
