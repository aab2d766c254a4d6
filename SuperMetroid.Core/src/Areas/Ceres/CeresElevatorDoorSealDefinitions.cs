/*
 * Constants for the elevator door seal: it is four blocks high, its top block is at (15, 38), and
 * sealed blocks use solid collision.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresElevatorDoorSealDefinitions
{
    internal const int HeightInBlocks = 4;

    internal static readonly Position16<RoomBlocks> DoorTop =
        new(15, 38);

    internal const RoomCollisionType SealedCollision =
        RoomCollisionType.SolidBlock;
}
