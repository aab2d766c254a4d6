using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Bosses.Draygon;

internal readonly partial record struct DraygonCannonTerrain(RoomCollisionType Type, RoomBlockBehavior Behavior) : IStateGraphNode;
