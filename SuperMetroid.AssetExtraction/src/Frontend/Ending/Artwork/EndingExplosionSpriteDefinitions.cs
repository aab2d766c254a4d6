using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The EndingExplosion family's frames: the planet rumbling, breaking apart, glowing and going dark, and the starfield.
/// </summary>
public static partial class EndingExplosionSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("planet-rumble-deep-shadow", CinematicSpritePose.PlanetRumbleDeepShadow, 1),
        new("planet-rumble-shadow", CinematicSpritePose.PlanetRumbleShadow, 1),
        new("planet-rumble-lit", CinematicSpritePose.PlanetRumbleLit, 1),
        new("planet-rumble-bright", CinematicSpritePose.PlanetRumbleBright, 1),
        new("planet-cracking", CinematicSpritePose.PlanetCracking, 1),
        new("planet-fracturing", CinematicSpritePose.PlanetFracturing, 1),
        new("planet-breaking-apart", CinematicSpritePose.PlanetBreakingApart, 1),
        new("planet-crumbling", CinematicSpritePose.PlanetCrumbling, 1),
        new("planet-glow-tight-halo", CinematicSpritePose.PlanetGlowTightHalo, 1),
        new("planet-glow-spreading-halo", CinematicSpritePose.PlanetGlowSpreadingHalo, 1),
        new("planet-glow-wide-halo", CinematicSpritePose.PlanetGlowWideHalo, 1),
        new("ending-starfield", CinematicSpritePose.EndingStarfield, 1),
        new("planet-lava-dark", CinematicSpritePose.PlanetLavaDark, 1),
        new("planet-lava-bright", CinematicSpritePose.PlanetLavaBright, 1),
        new("planet-silhouette", CinematicSpritePose.PlanetSilhouette, 1),
        new("planet-afterglow", CinematicSpritePose.PlanetAfterglow, 1),
    ];
}
