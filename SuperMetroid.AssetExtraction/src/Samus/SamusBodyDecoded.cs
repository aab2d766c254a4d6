using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Hand-off between decoding task and visual composition task.</summary>
/// <remarks>
/// Carries the art origins per pose, the per-frame top/bottom compositions, the composed sprite pieces
/// per spritemap, and the explosion/atmosphere spritemaps.
/// </remarks>
internal sealed partial record SamusBodyDecoded(
    IReadOnlyDictionary<SamusPoseId, int> ArtOrigins,
    IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<int, SamusBodyDecodedFrame>> Frames,
    IReadOnlyDictionary<SamusSpritemapId, SpriteVisualPiece[]> Compositions,
    IReadOnlyDictionary<string, SamusSpritemapId?> Explosion,
    IReadOnlyDictionary<string, SamusSpritemapId?> Atmosphere
) : IStateGraphNode
{
    /// <summary>Builds the body artwork parts from the decoded frames and compositions.</summary>
    internal SamusBodyArtworkParts Parts(
        SamusAtmosphericSourceArtwork atmosphere,
        SuperMetroid.Core.Samus.Death.SamusDeathSteps deathSteps,
        SamusArmCannonSourceArtwork armCannon)
    {
        // Each frame is split into two entries keyed by pose, half and frame number, so the top
        // and bottom of one frame can be looked up separately.
        var spritemaps = new Dictionary<SamusBodyHalfFrame, SamusSpritemapId?>();
        foreach (var (pose, frames) in Frames)
        foreach (var (frameNumber, frame) in frames)
        {
            // Add throws on a repeated key. The pose and frame number come from dictionary keys,
            // and the half differs between the two entries. A half with no composition still gets
            // an entry, holding null.
            spritemaps.Add(new SamusBodyHalfFrame(pose, SamusBodyHalf.Top, frameNumber), frame.TopComposition);
            spritemaps.Add(new SamusBodyHalfFrame(pose, SamusBodyHalf.Bottom, frameNumber), frame.BottomComposition);
        }

        // Only compositions are converted, each piece with the same argument 16. The other maps
        // pass through as held.
        return new SamusBodyArtworkParts
        {
            ArtOrigins = ArtOrigins,
            Frames = Frames,
            Spritemaps = new SamusSpritemapSources(
                Compositions.ToDictionary(pair => pair.Key, pair => new SamusSpritemapDefinition(pair.Value.Select(part => part.ToSpritePart(16)).ToArray())),
                spritemaps,
                Explosion,
                Atmosphere),
            Atmosphere = atmosphere,
            DeathSteps = deathSteps,
            ArmCannon = armCannon,
        };
    }
}
