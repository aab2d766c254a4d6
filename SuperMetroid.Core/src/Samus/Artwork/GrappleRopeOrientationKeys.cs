/*
 * Maps each of the three rope orientations to its installed string key, built once into a static
 * property.
 */
namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>The installed key for each rope orientation.</summary>
internal static partial class GrappleRopeOrientationKeys
{
    /// <summary>
    /// A repeated orientation here would silently overwrite the earlier key, since indexer
    /// initializers never throw.
    /// </summary>
    internal static InstalledKeys<GrappleRopeOrientation> Installed { get; } = new(new Dictionary<GrappleRopeOrientation, string>
    {
        [GrappleRopeOrientation.Horizontal] = "Horizontal",
        [GrappleRopeOrientation.Diagonal] = "Diagonal",
        [GrappleRopeOrientation.Vertical] = "Vertical",
    });
}
