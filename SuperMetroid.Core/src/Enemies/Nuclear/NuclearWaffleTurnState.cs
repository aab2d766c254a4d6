/*
 * Enums naming a Nuclear Waffle's sweep direction and its progress past turn thresholds.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

internal enum NuclearWaffleSweepDirection
{
    Backward,
    Forward,
}

public enum NuclearWaffleTurnState
{
    BeforeTurns,
    PastRisingThreshold,
    PastFallingThreshold,
}
