namespace SuperMetroid.Core.Input;

/// <summary>
/// What the player asks of the game this update, read from the held buttons through the
/// <see cref="ControllerBindings"/>: the four directions and Start stand for themselves, the seven
/// actions for their bound buttons.
/// </summary>
[Flags]
public enum GameplayAction
{
    None = 0,
    Up = 1 << 0,
    Down = 1 << 1,
    Left = 1 << 2,
    Right = 1 << 3,
    Start = 1 << 4,
    Shoot = 1 << 5,
    Jump = 1 << 6,
    Dash = 1 << 7,
    ItemSelect = 1 << 8,
    ItemCancel = 1 << 9,
    AimUp = 1 << 10,
    AimDown = 1 << 11,

    /// <summary>The grapple beam fires with the shoot action once it is selected.</summary>
    Grapple = Shoot,

    /// <summary>The horizontal directions, the ones a pose mirrors.</summary>
    Direction = Left | Right,
    DirectionLeft = Left,
    DirectionRight = Right,
}
