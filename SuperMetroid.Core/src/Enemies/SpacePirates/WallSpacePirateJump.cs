using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Wall jump turn targets for each side and the turn applied per update.
/// </summary>
internal sealed partial record WallSpacePirateJump(
    RotationAngle RightTarget,
    RotationAngle LeftTarget,
    RotationAngle TurnPerUpdate);
