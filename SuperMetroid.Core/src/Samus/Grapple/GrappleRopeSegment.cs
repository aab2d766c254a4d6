namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple rope segment: Travelling.
/// </summary>
public enum GrappleRopeSegment
{
    Travelling,
}
