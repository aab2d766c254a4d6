using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Live block terrain: typed level models, not black-box blobs.</summary>
readonly partial record struct RoomTerrainReaction(
    RoomCollisionType Collision,
    RoomBlockBehavior Behavior) : IStateGraphNode;
