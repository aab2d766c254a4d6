using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Which axis a door cap's band runs along, and so which way its clearance is measured.
/// A cap is four blocks across against a door eight blocks deep: vertical doors lie down
/// (rows of four, cover gaining ground outward), horizontal doors stand up (columns of
/// four, gaining ground upward). A cap holds under another only where their bands overlap
/// AND that clearance is still clear, so a wider closed cap ends the other's overhang.
///
/// Phantoon's ordinary door is the axial exception: two <i>horizontal</i> doors stacked in
/// column 4, whose caps overlap from the start and persist (see MapRoomPixels).
/// </summary>
internal static partial class DoorCapAxes
{
    /// <summary>Throws on an undefined orientation.</summary>
    internal static Axis Of(ColoredDoorOrientation orientation) => orientation switch
    {
        ColoredDoorOrientation.Left or ColoredDoorOrientation.Right => Axis.Vertical,
        ColoredDoorOrientation.Down or ColoredDoorOrientation.Up => Axis.Horizontal,
        _ => throw new ArgumentOutOfRangeException(
            nameof(orientation), orientation, "Undefined door orientation."),
    };
}
