using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The grapple block: one block, drawn with the collision its frame gives it.</summary>
internal static partial class GrappleBlockObjectDraws
{
    internal static RoomObjectDrawFamily<GrappleBlockDraw> Family { get; } = new(
        "grapple block",
        frame => new RoomBlockShape([new RoomBlockShapeCell(new(0, 0), Drawn(frame).Collision)]));

    /// <summary>A frame with its collision from <see cref="RoomObjectGrappleBlockDrawDefinitions.Collisions"/>.</summary>
    internal static RoomObjectGrappleBlockDrawDefinitions.DrawnBlock Drawn(GrappleBlockDraw frame) =>
        new(frame, RoomObjectGrappleBlockDrawDefinitions.Collisions[frame]);
}
