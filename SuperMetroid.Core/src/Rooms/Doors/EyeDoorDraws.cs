using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// An eye door's drawn states and the block shape each of them fills.
/// </summary>
internal static partial class EyeDoorDraws
{
    /// <summary>
    /// A drawn state of the eye door: the look shown and the way the door is turned. The block-shape
    /// table is keyed by this pair.
    /// </summary>
    internal readonly record struct Draw(EyeDoorLook Look, EyeDoorOrientation Orientation)
    {
        /// <summary>
        /// Which of the door's pieces this state draws.
        /// </summary>
        internal EyeDoorDrawnPart Part => EyeDoorDraws.PartOf(Look);

        /// <summary>
        /// The direction a line of blocks is laid along: vertical for the eye and the clear door,
        /// horizontal for the other pieces.
        /// </summary>
        internal Axis LineAxis => Part switch
        {
            EyeDoorDrawnPart.Eye or EyeDoorDrawnPart.WholeDoorClear => Axis.Vertical,
            _ => Axis.Horizontal,
        };

        /// <summary>
        /// The block shape this state fills, taken from the shape table.
        /// </summary>
        internal RoomBlockShape Blocks => EyeDoorDraws.Shapes[this];
    }

    /// <summary>
    /// Null until Shapes is first read; after that it holds the built table. Reading Blocks for a
    /// look and orientation pair absent from the collision definitions throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<Draw, RoomBlockShape>? iqs;

    // Built once from the collision definitions, each laid out as a line along the state's axis.
    private static Dictionary<Draw, RoomBlockShape> Shapes => iqs ??=
        EyeDoorObjectDrawDefinitions.Collisions.ToDictionary(
            static pair => pair.Key,
            static pair => RoomBlockShapes.Line(pair.Key.LineAxis, pair.Value));

    /// <summary>
    /// The frame for one of the door's bodies at the given pose.
    /// </summary>
    internal static RoomObjectDraw Of(EyeDoorPart part, EyeDoorPartPose pose) =>
        Family.Of(new Draw(EyeDoorPartLookDefinitions.Looks[part.BodyPart][pose], part.Orientation));

    /// <summary>
    /// The frame the door draws for one of its object frames on the given side.
    /// </summary>
    internal static RoomObjectDraw Of(EyeDoorOrientation orientation, EyeDoorObjectFrame frame)
    {
        // Only the eye looks and Clear are reachable from an object frame. The middle and bottom
        // looks come only through the body-pose overload. BlueCap does not go through Family: it
        // draws the closed solid blue door cap facing the side that BlueCapFacing maps this
        // orientation to, so an orientation other than Left or Right throws there. Any other frame
        // value throws.
        return frame switch
        {
            EyeDoorObjectFrame.ClosedEye => Shown(EyeDoorLook.EyeClosed),
            EyeDoorObjectFrame.HalfOpenEye => Shown(EyeDoorLook.EyeHalfOpen),
            EyeDoorObjectFrame.OpenEye => Shown(EyeDoorLook.EyeOpen),
            EyeDoorObjectFrame.FlinchingEye => Shown(EyeDoorLook.EyeFlinching),
            EyeDoorObjectFrame.OpenSolidEye => Shown(EyeDoorLook.EyeOpenSolid),
            EyeDoorObjectFrame.OpeningClear => Shown(EyeDoorLook.Clear),
            EyeDoorObjectFrame.BlueCap =>
                BlueDoorCaps.ClosedSolid(BlueCapFacing(orientation)),
            _ => throw new InvalidOperationException($"Undefined {nameof(EyeDoorObjectFrame)} {frame}."),
        };

        // Captures the orientation so every look shown here is keyed with the door's own side. The
        // shape then comes from the same table as the body-pose frames.
        RoomObjectDraw Shown(EyeDoorLook look) => Family.Of(new Draw(look, orientation));
    }

    /// <summary>
    /// Which way the blue door's caps face on an eye door of the given orientation.
    /// </summary>
    internal static ColoredDoorOrientation BlueCapFacing(EyeDoorOrientation orientation) =>
        orientation switch
        {
            EyeDoorOrientation.Left => ColoredDoorOrientation.Left,
            EyeDoorOrientation.Right => ColoredDoorOrientation.Right,
            _ => throw new InvalidOperationException($"Undefined {nameof(EyeDoorOrientation)} {orientation}."),
        };

    /// <summary>
    /// The family of drawn states of an eye door: one block shape per look and orientation.
    /// </summary>
    internal static RoomObjectDrawFamily<Draw> Family { get; } = new("eye-door", static frame => frame.Blocks);

    /// <summary>
    /// Which piece of the door a look draws: the whole door clear, the eye, the middle or the bottom.
    /// </summary>
    internal static EyeDoorDrawnPart PartOf(EyeDoorLook look) => look switch
    {
        EyeDoorLook.Clear => EyeDoorDrawnPart.WholeDoorClear,
        EyeDoorLook.EyeClosed or EyeDoorLook.EyeHalfOpen or EyeDoorLook.EyeOpen or EyeDoorLook.EyeFlinching or EyeDoorLook.EyeOpenSolid => EyeDoorDrawnPart.Eye,
        EyeDoorLook.MiddleResting or EyeDoorLook.MiddleSwelling or EyeDoorLook.MiddleSwollen => EyeDoorDrawnPart.Door,
        EyeDoorLook.BottomResting or EyeDoorLook.BottomSwelling or EyeDoorLook.BottomSwollen => EyeDoorDrawnPart.Bottom,
        _ => throw new InvalidOperationException($"Undefined {nameof(EyeDoorLook)} {look}."),
    };
}
