namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The grapple rope picture: Start, Quarter, Half, ThreeQuarters.
/// </summary>
public enum GrappleRopePicture
{
    Start,
    Quarter,
    Half,
    ThreeQuarters,
}
