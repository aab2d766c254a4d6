namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// A picture of the grapple beam's end, in its cycle order; Frame0 to Frame3 number them.
/// </summary>
public enum GrappleEndpointFrame
{
    Point,
    Orb,
    Ring,
    SparklingRing,
    Frame0 = Point,
    Frame1 = Orb,
    Frame2 = Ring,
    Frame3 = SparklingRing,
}
