/*
 * Wraps a room object system so callers reach only its per-frame step.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

internal readonly partial struct UntouchedRoomObjects(RoomObjectSystem objects) : IStateGraphNode
{
   /// <summary>
   /// Advances the wrapped system one frame and returns just the thrown projectiles, dropping the
   /// rest of the step result.
   /// </summary>
   internal IReadOnlyList<RoomObjectProjectileRequest> Step(RoomLevelData level, RoomObjectFrameInputs frame) => objects.Step(level, frame).ThrownProjectiles;
}
