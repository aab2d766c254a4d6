using SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Disassembly;

using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial record CeresRidleyRoomDoor(
    RoomEnemyPlace Place,
    CeresDoorAnimationState Door);
