namespace SuperMetroid.Core.Rooms.LevelData;

internal readonly partial record struct StandingBlock(RoomCollisionBlock Block, StandingCollisionType CollisionType) : IStateGraphNode;
