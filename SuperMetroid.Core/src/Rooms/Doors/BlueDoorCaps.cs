/*
 * Models blue door caps as pairs of orientation and look. It turns each pair's collision list from
 * BlueDoorObjectDrawDefinitions into a line of blocks along the door's axis.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class BlueDoorCaps
{
    internal readonly record struct Draw(
        ColoredDoorOrientation Orientation,
        DoorCapLook Look)
    {
        internal Axis LineAxis => DoorCapAxes.Of(Orientation);
        /// <summary>
        /// The indexer throws KeyNotFoundException for any pair that is missing from Collisions.
        /// </summary>
        internal RoomBlockShape Blocks => Shapes[this];
    }

    internal static RoomObjectDrawFamily<Draw> Family { get; } = new(
        "blue-door",
        cap => cap.Blocks);

    internal static RoomObjectDraw ClosedSolid(ColoredDoorOrientation orientation)
        => Family.Of(new Draw(orientation, DoorCapLook.ClosedSolid));

    internal static RoomObjectDraw VisualSource(RoomObjectDraw request)
    {
        // Only closed-solid blue frames are redirected, and every other request is returned as is.
        if (request is not RoomObjectFrameDraw<Draw> frame
            || frame.Frame.Look != DoorCapLook.ClosedSolid)
            return request;

        // Draws a closed-solid cap with the Closed look's visuals, keeping its orientation.
        return Family.Of(frame.Frame with { Look = DoorCapLook.Closed });
    }

    private static readonly Dictionary<Draw, RoomBlockShape> Shapes = BlueDoorObjectDrawDefinitions
        .Collisions
        .ToDictionary(
            pair => pair.Key,
            pair => RoomBlockShapes.Line(pair.Key.LineAxis, pair.Value));
}
