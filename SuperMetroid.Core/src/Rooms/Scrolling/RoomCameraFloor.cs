namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// A temporary lower boundary for the camera.  Absent is the open default:
/// the floor tracks the room's bottom edge and the camera centres normally.
/// </summary>
public sealed partial class RoomCameraFloor : IStateGraphNode
{
    public int? LowestY { get; private set; }

    /// <summary>
    /// A new hold replaces any earlier one; negative values are refused.
    /// </summary>
    internal void Hold(int lowestY)
    {
        LowestY = Ensure.AtLeastZero(lowestY);
    }

    /// <summary>
    /// Returns to the open default of tracking the room's bottom edge.
    /// </summary>
    internal void Release()
    {
        LowestY = null;
    }
}
