using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
///     Draw-cap object definitions for the colored door hatch, one per color,
///     orientation and look. Each cap is a line of blocks along the axis its
///     orientation selects, built from that cap's collision types.
/// </summary>
internal static partial class ColoredDoorCaps
{
    /// <summary>
    /// Value equality over color, orientation and look lets Blocks find this cap's shape by using
    /// the cap itself as the key.
    /// </summary>
    internal readonly partial record struct Draw(ColoredDoorColor Color, ColoredDoorOrientation Orientation, DoorCapLook Look)
    {
        internal Axis LineAxis => DoorCapAxes.Of(Orientation);

        internal RoomBlockShape Blocks => Shapes[this];
    }

    internal static RoomObjectDrawFamily<Draw> Family { get; } = new(
        "colored-door",
        cap => cap.Blocks);

    /// <summary>
    /// Built once when the type loads. A cap missing from Collisions has no shape, so Blocks throws
    /// KeyNotFoundException for it.
    /// </summary>
    private static readonly Dictionary<Draw, RoomBlockShape> Shapes =
        ColoredDoorObjectDrawDefinitions.Collisions.ToDictionary(
            pair => pair.Key,
            pair => RoomBlockShapes.Line(pair.Key.LineAxis, pair.Value));
}
