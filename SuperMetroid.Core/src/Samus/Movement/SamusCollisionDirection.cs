namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus collision direction: Left, Right, Up, Down.
/// </summary>
public enum SamusCollisionDirection
{
    Left,
    Right,
    Up,
    Down,
}
