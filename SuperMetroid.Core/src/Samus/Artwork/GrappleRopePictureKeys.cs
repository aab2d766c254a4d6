/*
 * Maps each of the four rope pictures to the literal string key it is installed under.
 */
namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>The installed key for each rope picture.</summary>
internal static partial class GrappleRopePictureKeys
{
    /// <summary>
    /// Because the keys are literal strings, renaming a picture member leaves its installed key
    /// unchanged.
    /// </summary>
    internal static InstalledKeys<GrappleRopePicture> Installed { get; } = new(new Dictionary<GrappleRopePicture, string>
    {
        [GrappleRopePicture.Start] = "Start",
        [GrappleRopePicture.Quarter] = "Quarter",
        [GrappleRopePicture.Half] = "Half",
        [GrappleRopePicture.ThreeQuarters] = "ThreeQuarters",
    });
}
