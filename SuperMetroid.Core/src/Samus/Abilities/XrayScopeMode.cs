namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The xray scope mode: Off, HoldsSamus, HoldsSamusTimeRunning, ReserveMode, BeamFreezesTime.
/// </summary>
public enum XrayScopeMode
{
    Off,
    HoldsSamus,
    HoldsSamusTimeRunning,
    ReserveMode,
    BeamFreezesTime,
}
