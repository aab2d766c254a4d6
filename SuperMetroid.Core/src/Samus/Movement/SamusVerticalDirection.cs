namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus vertical direction: None, Down, Up.
/// </summary>
public enum SamusVerticalDirection
{
    None,
    Down,
    Up,
}
