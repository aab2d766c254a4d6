namespace SuperMetroid.Core.Samus;

/// <summary>
/// What a pose change does to Samus's momentum.
/// </summary>
public enum SamusMomentumResponse
{
    None,
    Stop,
    Decelerate,
    KillXSpeed,
    KillRunSpeed,
    PreserveTerminalSlideAuthority,
}
