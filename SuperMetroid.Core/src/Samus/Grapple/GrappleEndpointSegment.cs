namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple endpoint segment: Cycling.
/// </summary>
public enum GrappleEndpointSegment
{
    Cycling,
}
