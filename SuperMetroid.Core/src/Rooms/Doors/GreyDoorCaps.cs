/*
 * Maps each grey-door cap stamp, an orientation plus a look, to its collision shape, and exposes
 * that lookup as a draw family. The map is built once, in static initialization, from the
 * collision definitions.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Collision stamps for grey-door caps.
/// </summary>
internal static partial class GreyDoorCaps
{
    /// <summary>
    /// Collision stamp of one grey-door cap on the specified side.
    /// </summary>
    internal readonly record struct Draw(
        ColoredDoorOrientation Orientation,
        DoorCapLook Look)
    {
        internal static Draw ClearedOf(ColoredDoorOrientation orientation) =>
            new(orientation, DoorCapLook.Cleared);

        internal bool IsCleared => Look == DoorCapLook.Cleared;

        internal Axis LineAxis => DoorCapAxes.Of(Orientation);

        /// <summary>
        /// Throws KeyNotFoundException for any orientation and look pair that the collision
        /// definitions lack.
        /// </summary>
        internal RoomBlockShape Blocks => Shapes[this];
    }

    /// <summary>
    /// Each shape is a line along the cap's orientation axis, built from the definition's value.
    /// </summary>
    private static readonly Dictionary<Draw, RoomBlockShape> Shapes =
        GreyDoorObjectDrawDefinitions.Collisions.ToDictionary(
            pair => pair.Key,
            pair => RoomBlockShapes.Line(pair.Key.LineAxis, pair.Value));

    internal static RoomObjectDrawFamily<Draw> Family { get; } =
        new("grey-door", cap => cap.Blocks);
}
