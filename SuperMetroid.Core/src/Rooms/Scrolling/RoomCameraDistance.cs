namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// The active camera distance preset.
/// </summary>
public sealed partial class RoomCameraDistance : IStateGraphNode
{
    public CameraDistanceMode Mode { get; private set; }

    /// <summary>
    /// Takes effect at once; the previous mode is not kept.
    /// </summary>
    internal void Request(CameraDistanceMode mode)
    {
        Mode = mode;
    }
}
