namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// How the camera follows Samus on the grapple: ordinarily, adding an extra shift for a fast swing, or following Samus only, the slow grapple scrolling.
/// </summary>
public enum GrappleCameraScroll
{
    Ordinary,
    AddsExtraShift,
    FollowsSamusOnly,
    Slow = FollowsSamusOnly,
}
