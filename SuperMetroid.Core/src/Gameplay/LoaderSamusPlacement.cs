using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Start spot on an elevator when a game loads, in room pixels.
/// </summary>
internal readonly partial record struct LoaderSamusPlacement(RoomEnemyPlace Elevator, Position16<RoomPixels> Position);
