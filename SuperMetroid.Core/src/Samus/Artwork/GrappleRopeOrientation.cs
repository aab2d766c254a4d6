namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The grapple rope orientation: Vertical, Diagonal, Horizontal.
/// </summary>
public enum GrappleRopeOrientation
{
    Vertical,
    Diagonal,
    Horizontal,
}
