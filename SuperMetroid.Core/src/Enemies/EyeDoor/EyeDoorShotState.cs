/*
 * Holds one eye-door shot's state: a LockedDoor and a SharedGameState, both set once in the
 * constructor after Ensure.NotNull checks, plus a Heading that can still be changed later.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.EyeDoor;

internal sealed partial class EyeDoorShotState : EnemyProjectileState, IStateGraphNode
{
    public EyeDoorShotState(LockedDoor door, SharedGameState doors)
    {
        Door = Ensure.NotNull(door);
        Doors = Ensure.NotNull(doors);
    }

    internal LockedDoor Door { get; }

    internal SharedGameState Doors { get; }

    internal TrigonometryAngle Heading { get; set; }
}
