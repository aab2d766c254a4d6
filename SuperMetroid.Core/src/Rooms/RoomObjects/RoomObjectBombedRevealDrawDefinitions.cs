/*
 * Maps each bombed-reveal draw kind to a collision type. Power bomb and super missile reveals map
 * to ShootableBlock, and single crumble maps to SpecialBlock. Only these three draw kinds have
 * entries here.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class RoomObjectBombedRevealDrawDefinitions
{
    internal static readonly IdentityTable<RoomObjectBombedRevealDraw, LevelData.RoomCollisionType> Collisions =
        new(new Dictionary<RoomObjectBombedRevealDraw, LevelData.RoomCollisionType>
        {
            [RoomObjectBombedRevealDraw.PowerBomb] = LevelData.RoomCollisionType.ShootableBlock,
            [RoomObjectBombedRevealDraw.SuperMissile] = LevelData.RoomCollisionType.ShootableBlock,
            [RoomObjectBombedRevealDraw.CrumbleSingle] = LevelData.RoomCollisionType.SpecialBlock
        });
}
