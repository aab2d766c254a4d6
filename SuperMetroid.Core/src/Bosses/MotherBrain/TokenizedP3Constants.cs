namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Fixed values of the tokenized third-phase run.
/// </summary>
internal static class TokenizedP3Constants
{
    /// <summary>
    /// The port value at which hitbox select 5 freezes the walking state machine: 5 in 8.8.
    /// </summary>
    internal const ushort TargetFloor = 5 << 8;
}
