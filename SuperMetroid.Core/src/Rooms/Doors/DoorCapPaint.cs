using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The paint a door cap is drawn in, as a value that answers the draw its image needs. Blue and grey
/// are fixed types, colored carries its color as state, so the set closes where it is held.
/// </summary>
internal abstract partial class DoorCapPaint : IStateGraphNode
{
    /// <summary>The image the cap's frame draws in this paint, for this orientation and look.</summary>
    internal abstract RoomObjectDraw Of(ColoredDoorOrientation orientation, DoorCapLook look);

    /// <summary>
    /// With only a private constructor, no type outside DoorCapPaint can derive from it. That keeps
    /// the paints to blue, grey and colored.
    /// </summary>
    private DoorCapPaint()
    {
    }

    /// <summary>A cap drawn in one of the paint-colored families; the color is just that cap's.</summary>
    internal static DoorCapPaint OfColor(ColoredDoorColor color) => new ColoredPaint(color);

    /// <summary>Caps drawn in the blue paint; there is only one blue, so it is a single instance.</summary>
    internal static DoorCapPaint Blue { get; } = new BluePaint();

    /// <summary>Caps drawn in the grey paint, the grey counterpart of <see cref="Blue"/>.</summary>
    internal static DoorCapPaint Grey { get; } = new GreyPaint();

    /// <summary>
    /// The blue paint: the blue family, whatever the color its owner holds, since it has no color of
    /// its own to carry.
    /// </summary>
    private sealed partial class BluePaint : DoorCapPaint
    {
        /// <summary>
        /// The shown code creates this once, for Blue. Its constructor is reachable only inside
        /// DoorCapPaint.
        /// </summary>
        public BluePaint()
        {
        }

        internal override RoomObjectDraw Of(ColoredDoorOrientation orientation, DoorCapLook look) =>
            BlueDoorCaps.Family.Of(new BlueDoorCaps.Draw(orientation, look));
    }

    /// <summary>
    /// The grey paint: the grey family, whatever the color its owner holds, since it has no color of
    /// its own to carry.
    /// </summary>
    private sealed partial class GreyPaint : DoorCapPaint
    {
        /// <summary>
        /// The shown code creates this once, for Grey.
        /// </summary>
        public GreyPaint()
        {
        }

        internal override RoomObjectDraw Of(ColoredDoorOrientation orientation, DoorCapLook look) =>
            GreyDoorCaps.Family.Of(new GreyDoorCaps.Draw(orientation, look));
    }

    /// <summary>
    /// A cap in one of the paint-colored families, drawn in the color it carries.
    /// </summary>
    private sealed partial class ColoredPaint : DoorCapPaint
    {
        /// <summary>
        /// This is the one place the color is set. The restore constructor chains here too, so a
        /// restored paint goes through the same assignment as OfColor.
        /// </summary>
        public ColoredPaint(ColoredDoorColor color)
        {
            this.color = color;
        }

        /// <summary>
        /// The carried color goes into the draw key. Two ColoredPaint values with the same color
        /// draw the same image.
        /// </summary>
        internal override RoomObjectDraw Of(ColoredDoorOrientation orientation, DoorCapLook look) =>
            ColoredDoorCaps.Family.Of(new ColoredDoorCaps.Draw(color, orientation, look));
    }
}
