using System.Collections.Concurrent;
using SuperMetroid.AssetExtraction;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Composes and caches projectile object pages per beam combination.
/// </summary>
public sealed partial class ProjectileObjectPages : IStateGraphNode {
    private readonly SpriteArtwork basePage;
    private readonly BeamTileCatalog beams;
    private readonly ProjectileTrailAtlas trails;
    /// <summary>
    /// GetOrAdd may run Compose more than once for one beam under concurrent calls and keeps only
    /// one result, so Compose must have no side effects.
    /// </summary>
    private readonly ConcurrentDictionary<SamusBeamCombination, SpriteArtwork> pages = new();

    /// <summary>
    /// Creates a projectile page compositor.
    /// </summary>
    public ProjectileObjectPages(SpriteArtwork basePage, BeamTileCatalog beams, ProjectileTrailAtlas trails) {
        this.basePage = Ensure.NotNull(basePage);
        this.beams = Ensure.NotNull(beams);
        this.trails = Ensure.NotNull(trails);
    }

    /// <summary>
    /// Gets the projectile object page with beam and trail VRAM overlays.
    /// </summary>
    public SpriteArtwork For(SamusBeamCombination beam) => pages.GetOrAdd(beam, Compose);

    private SpriteArtwork Compose(SamusBeamCombination beam) {
        SpriteArtworkId id = new(SpriteArtworkKind.ProjectileObjects, new BeamPageVariant(beam));
        // Each call starts from the previous call's page, so beam, trail and missile tiles build
        // up in this order at rows 48, 56 and 72.
        SpriteArtwork result = ObjCharacterPage.With(id, basePage, beams.Resolve(beam).Span, 48);
        result = ObjCharacterPage.With(id, result, trails.IceAndWave.Span, 56);
        return ObjCharacterPage.With(id, result, trails.Missile.Span, 72);
    }

    /// <summary>
    /// Artwork variant identifying the beam combination of a projectile page.
    /// </summary>
    private sealed record BeamPageVariant(SamusBeamCombination Beam) : SpriteArtworkVariant;
}
