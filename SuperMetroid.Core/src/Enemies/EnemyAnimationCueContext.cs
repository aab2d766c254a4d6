/*
 * Bundles Samus's state, the room's level data, the camera position and the controller input into
 * one immutable value; as required init properties, all four must be set when it is created.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

internal readonly partial record struct EnemyAnimationCueContext
{
    public required SamusState Samus { get; init; }

    public required RoomLevelData Level { get; init; }

    /// <summary>
    /// Camera position, measured in room pixels.
    /// </summary>
    public required Position16<RoomPixels> Camera { get; init; }

    public required GameplayAction ControllerInput { get; init; }
}
