using SuperMetroid.Core.Rooms.LevelData;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The drawing intent of a grapple block's animation-state values.
/// </summary>
public enum GrappleBlockDraw
{
    /// <summary>
    /// The block is present.
    /// </summary>
    Intact,

    /// <summary>
    /// The block remains as a falling rock fragment.
    /// </summary>
    Rock,

    /// <summary>
    /// The block has separated into falling pieces.
    /// </summary>
    Pieces,

    /// <summary>
    /// Only residual dust remains.
    /// </summary>
    Dust,

    /// <summary>
    /// No block graphics are displayed.
    /// </summary>
    Blank,
}

/// <summary>
/// The grapple blocks falling explosion state groups.
/// </summary>
internal static partial class RoomObjectGrappleBlockDrawDefinitions
{
    /// <summary>
    /// Only Intact maps to GrappleBlock, so the grapple can attach only before crumbling starts.
    /// Rock, Pieces, Dust and Blank all map to Air, so the cell is empty collision from the first
    /// breaking frame on.
    /// </summary>
    internal static readonly IdentityTable<GrappleBlockDraw, RoomCollisionType> Collisions =
        new(new Dictionary<GrappleBlockDraw, RoomCollisionType>
        {
            [GrappleBlockDraw.Intact] = RoomCollisionType.GrappleBlock,
            [GrappleBlockDraw.Rock] = RoomCollisionType.Air,
            [GrappleBlockDraw.Pieces] = RoomCollisionType.Air,
            [GrappleBlockDraw.Dust] = RoomCollisionType.Air,
            [GrappleBlockDraw.Blank] = RoomCollisionType.Air,
        });

    /// <summary>
    /// Pairs a drawing state with its collision. The struct does not check Collision against the
    /// Collisions entry for Draw.
    /// </summary>
    internal readonly record struct DrawnBlock(
        GrappleBlockDraw Draw,
        RoomCollisionType Collision
    );
}
