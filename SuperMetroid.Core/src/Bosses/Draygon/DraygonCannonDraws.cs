/*
 * Exposes one shared draw family named "Draygon cannon", which resolves each frame against the
 * shapes in DraygonCannonObjectDrawDefinitions.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCannonDraws
{
    internal static RoomObjectDrawFamily<DraygonCannonDraw> Family { get; } = new(
        "Draygon cannon",
        frame => RoomObjectDrawFamily<DraygonCannonDraw>.Defined(DraygonCannonObjectDrawDefinitions.Shapes, frame));
}
