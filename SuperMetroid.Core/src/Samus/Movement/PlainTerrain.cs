/*
 * Turns a span of plain blocks into a collision-only room by mapping each block through a fixed
 * table and handing the resulting array to the base terrain. Met pairs every standing block with
 * no reacting block.
 */
#pragma warning disable CS0105
namespace SuperMetroid.Core.Samus.Movement;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core;


using SuperMetroid.Core.Spatial;

/// <summary>
/// In-memory grid of plain <see cref="PlainTerrainBlock"/> values. The
/// simple terrain type — no breakable tiles, no reaction animations,
/// only basic solid/slope/air.
/// </summary>
internal sealed partial class PlainTerrain : SamusTerrain, IStateGraphNode
{
    /// <summary>
    /// Only these three block kinds have entries.
    /// </summary>
    private static IdentityTable<PlainTerrainBlock, global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType> Collision { get; } = new(
        new Dictionary<PlainTerrainBlock, global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType>
        {
            [PlainTerrainBlock.Air]   = global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType.Air,
            [PlainTerrainBlock.Solid] = global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType.SolidBlock,
            [PlainTerrainBlock.Slope] = global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType.Slope
        });

    /// <summary>
    /// The collision array is built by a static helper inside the base call, because it must exist
    /// before the base constructor runs.
    /// </summary>
    internal PlainTerrain(Extent16<RoomBlocks> size,
                          ReadOnlySpan<PlainTerrainBlock> blocks)
        : base(RoomLevelData.CollisionOnly(size, CollisionOf(blocks)))
    {
    }

    /// <summary>
    /// Plain terrain has no reacting blocks, so Reacting is always null.
    /// </summary>
    private protected override MetBlock Met(StandingBlock standing) =>
        new(standing, Reacting: null);

    private static global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType[] CollisionOf(
        ReadOnlySpan<PlainTerrainBlock> blocks)
    {
        var collision = new global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionType[blocks.Length];
        // Output index i matches input index i, so block order is kept: [Air, Solid] becomes [Air,
        // SolidBlock], and an empty span gives an empty array.
        for (var i = 0; i < blocks.Length; i++)
            collision[i] = Collision[blocks[i]];
        return collision;
    }
}
