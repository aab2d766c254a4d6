namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// One block of a shape: its offset from the shape's origin and the collision it gets.
/// </summary>
internal readonly partial record struct RoomBlockShapeCell(
    Spatial.Offset16<Spatial.RoomBlocks> Cell,
    LevelData.RoomCollisionType Collision);
