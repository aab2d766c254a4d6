/*
 * Counts firefleas killed, kept within the indices of the darkness table, and reads the darkness
 * level from that table.
 */
namespace SuperMetroid.Core.Fx;

public readonly partial record struct FirefleaDarkness : IStateGraphNode
{
    internal FirefleaDarkness(int firefleasKilled)
    {
        FirefleasKilled = Ensure.BetweenInclusive(0, FirefleaFxDefinitions.DarknessLevels.Length - 1, firefleasKilled, nameof(firefleasKilled));
    }

    internal int FirefleasKilled { get; }

    public int Level => FirefleaFxDefinitions.DarknessLevels[FirefleasKilled];

    /// <summary>
    /// Saturates at the last table index, returning itself rather than letting the constructor's
    /// range check throw.
    /// </summary>
    internal FirefleaDarkness Deeper =>
        FirefleasKilled + 1 >= FirefleaFxDefinitions.DarknessLevels.Length
            ? this
            : new FirefleaDarkness(FirefleasKilled + 1);

    internal bool HoldsFlash => FirefleasKilled >= FirefleaFxDefinitions.KilledToHoldFlash;
}
