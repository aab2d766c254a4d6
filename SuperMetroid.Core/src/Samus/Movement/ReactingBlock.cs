using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// A reacting block on Samus's walking surface.
/// </summary>
internal readonly partial record struct ReactingBlock(RoomTerrain Room, StandingBlock Standing) : IStateGraphNode
{
    /// <summary>
    /// Forwards to Standing; the pairing with Room adds no block data.
    /// </summary>
    internal RoomCollisionBlock Block => Standing.Block;
    internal StandingCollisionType CollisionType => Standing.CollisionType;
}
