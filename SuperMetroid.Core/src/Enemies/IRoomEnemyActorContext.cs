/*
 * A public read-only context for room actors: level, Samus, held controller input and camera.
 * Unlike IEnemyAiFrame, it has no newly pressed input.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

public interface IRoomEnemyActorContext
{
    RoomLevelData Level { get; }
    SamusState Samus { get; }
    GameplayAction ControllerInput { get; }
    Position16<RoomPixels> Camera { get; }
}
