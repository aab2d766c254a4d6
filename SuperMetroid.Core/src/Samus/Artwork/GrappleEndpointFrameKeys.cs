/*
 * Gives each grapple endpoint artwork frame its installed string key, built once when the class is
 * first used.
 */
namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>The installed key for each endpoint artwork frame.</summary>
internal static partial class GrappleEndpointFrameKeys
{
    /// <summary>
    /// Indexer initializers overwrite a repeated frame instead of throwing, so list each frame only
    /// once.
    /// </summary>
    internal static InstalledKeys<GrappleEndpointFrame> Installed { get; } = new(new Dictionary<GrappleEndpointFrame, string>
    {
        [GrappleEndpointFrame.Point] = "Point",
        [GrappleEndpointFrame.Orb] = "Orb",
        [GrappleEndpointFrame.Ring] = "Ring",
        [GrappleEndpointFrame.SparklingRing] = "SparklingRing",
    });
}
