/*
 * Looks up a collision type's definition in RoomCollisionTypeDefinitions.Types and tests whether
 * its reactions are the Shootable family.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class RoomCollisionTypes
{
    internal static RoomCollisionTypeDefinition Of(RoomCollisionType kind) =>
        RoomCollisionTypeDefinitions.Types[kind];

    internal static bool ReactsToShots(RoomCollisionType kind) => Of(kind).Reactions == BlockReactionFamily.Shootable;
}
