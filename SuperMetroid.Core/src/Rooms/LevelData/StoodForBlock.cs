namespace SuperMetroid.Core.Rooms.LevelData;

internal readonly partial record struct StoodForBlock(RoomCollisionBlock Block, RoomBlockKind.Whole Kind) : IStateGraphNode;
