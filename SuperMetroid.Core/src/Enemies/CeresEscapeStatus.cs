/*
 * Lists Ceres escape states; the first member, None, is the default zero value.
 */
namespace SuperMetroid.Core.Enemies;

public enum CeresEscapeStatus
{
    None,
    ElevatorDoorDestroyed,
    Inactive,
    RidleyEscaped,
    RidleyNotEscaped,
    SelfDestructStarted
}
