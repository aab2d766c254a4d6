using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The document behind <see cref="EndingBackdropFiles.FileName"/>: the ending's four backdrop
/// colours as text, and the space-background colour behind each frame of the exploding planet.
/// </summary>
public sealed partial record EndingBackdropDocument : IStateGraphNode
{
    /// <summary>
    /// Load rejects any file whose Version differs from EndingBackdropFiles.Version.
    /// </summary>
    public required int Version { get; init; }
    public required string Escape { get; init; }
    public required string Explosion { get; init; }
    public required string Credits { get; init; }
    public required string PostCredits { get; init; }
    /// <summary>
    /// Load requires exactly EndingSpaceBackdropColours.FrameCount entries, stored in frame order.
    /// </summary>
    public required string[] SpaceBehindExplodingPlanet { get; init; }
}
