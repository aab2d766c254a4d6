namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus ball rebound: First, Second.
/// </summary>
public enum SamusBallRebound
{
    First,
    Second,
}
