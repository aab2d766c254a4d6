namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Running cadence delays and boost stage timing.
/// </summary>
internal sealed partial record SamusRunningCadenceTiming(
    IReadOnlyList<int> Delays,
    SamusBoostStageTiming Boost);
