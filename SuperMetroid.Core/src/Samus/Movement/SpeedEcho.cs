namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The speed echo: First, Second.
/// </summary>
public enum SpeedEcho
{
    First,
    Second,
}
