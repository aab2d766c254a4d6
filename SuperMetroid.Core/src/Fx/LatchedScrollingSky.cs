using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// A room's scrolling sky as it was latched: the camera row it scrolled to.
/// </summary>
public readonly partial record struct LatchedScrollingSky : IStateGraphNode
{
    internal LatchedScrollingSky(int cameraRow)
    {
        CameraRow = cameraRow;
    }

    public int CameraRow { get; init; }

    /// <summary>
    /// A null sky gives null, and only the camera row is kept.
    /// </summary>
    public static LatchedScrollingSky? Capture(ScrollingSkyState? sky) => sky is { } captured ? new(captured.CameraRow) : null;
}
