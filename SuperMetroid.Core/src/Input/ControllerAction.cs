namespace SuperMetroid.Core.Input;

/// <summary>
/// The seven gameplay actions that a controller button can be bound to (see <see cref="ControllerBindings"/>).
/// </summary>
public enum ControllerAction
{
    Shoot,
    Jump,
    Dash,
    ItemSelect,
    ItemCancel,
    AimUp,
    AimDown,
}
