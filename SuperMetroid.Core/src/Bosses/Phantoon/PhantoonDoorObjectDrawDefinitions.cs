/*
 * Builds the block shapes for the two Phantoon door draws and exposes them by draw. The fight door
 * reuses the restored door and adds a second column beside it.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

internal static partial class PhantoonDoorObjectDrawDefinitions
{
    private static readonly RoomBlockShape RestoredDoor =
        RoomBlockShapes.Column(4, RoomCollisionType.DoorBlock);

    /// <summary>
    /// Restored column plus, moved one block over, a shootable block followed by three vertical
    /// extensions, so both columns are four blocks long.
    /// </summary>
    private static readonly RoomBlockShape FightDoor =
        RoomBlockShapes.Joined(
            RestoredDoor,
            RoomBlockShapes.Moved(
                RoomBlockShapes.Line(
                    Axis.Vertical,
                    [
                        RoomCollisionType.ShootableBlock,
                        .. DefinitionRun.Repeated(RoomCollisionType.VerticalExtension, 3),
                    ]
                ),
                new Offset16<RoomBlocks>(1, 0)
            )
        );
    internal static readonly Dictionary<PhantoonDoorDraw, RoomBlockShape> Shapes = new()
    {
        [PhantoonDoorDraw.FightDoor] = FightDoor,
        [PhantoonDoorDraw.RestoredDoor] = RestoredDoor
    };
}
