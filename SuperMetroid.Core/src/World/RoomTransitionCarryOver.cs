using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.World;

/// <summary>
/// When present on a <see cref="Room"/>, the camera from the room Samus came from — handed to the
/// next room's camera as a same-axis seed, so vertical transitions (Ceres Vertical Transition Room)
/// keep the player at the visual centre and horizontal ones (Tourian Homing Geemer→Zeb wing) keep
/// her position along the wall she crossed. Built by <see cref="Scenario.CarryOverFrom"/>.
/// </summary>
internal sealed partial record RoomTransitionCarryOver(ScrollBoundaryCamera PreviousCamera);
