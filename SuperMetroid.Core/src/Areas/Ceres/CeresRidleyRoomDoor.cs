using SuperMetroid.Core.Enemies;


using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial record CeresRidleyRoomDoor(
    RoomEnemyPlace Place,
    CeresDoorAnimationState Door);
