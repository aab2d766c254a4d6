namespace SuperMetroid.Core.Samus.Movement;

/// <summary>Cadence and permission after one Running-state Speed Boost frame.</summary>
/// <remarks>Counter states the source-owned <c>Boost_Stage</c> and <c>Boost_Cooldown</c>
/// bytes; the flag states whether completed-stage finalisation may run supplemental effects.</remarks>
public readonly partial record struct SpeedBoostCountdown(
    SamusSpeedBoostCounter Counter,
    bool CountdownExpired);
