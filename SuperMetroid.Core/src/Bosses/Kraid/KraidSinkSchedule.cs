namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The tiles Kraid carries down with him as he sinks, keyed by the Y of the block
/// (<see cref="KraidArenaDefinitions.SinkCrumbles"/>).
/// </summary>
internal static partial class KraidSinkSchedule
{
    /// <summary>
    /// The schedule entry for this block's Y, or null outside the descent.
    /// </summary>
    public static KraidSinkStep? StepAt(int y) =>
        KraidArenaDefinitions.SinkCrumbles.TryGetValue(y, out var step) ? step : null;
}
