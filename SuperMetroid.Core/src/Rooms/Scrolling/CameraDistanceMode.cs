namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>How far ahead of Samus the camera holds: normal tracking, boss tracking or against the right edge.</summary>
public enum CameraDistanceMode
{
    NormalTracking,
    BossTracking,
    RightEdge,
}
