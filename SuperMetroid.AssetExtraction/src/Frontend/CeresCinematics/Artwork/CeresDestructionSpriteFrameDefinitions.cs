using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>
/// The CeresDestruction family's frames, one for each pose of the destruction cutscene, in its draw
/// order.
/// </summary>
internal static partial class CeresDestructionSpriteFrameDefinitions
{
    /// <summary>
    /// The stock part counts are data the repository lacks: each frame takes one.
    /// </summary>
    internal static IReadOnlyList<CeresDestructionSpriteFrameDefinition> Frames { get; } =
    [
        new("station-under-attack-large-asteroid", CinematicSpritePose.StationUnderAttackLargeAsteroid, 1),
        new("planet-zebes", CinematicSpritePose.PlanetZebes, 1),
        new("planet-zebes-title", CinematicSpritePose.PlanetZebesTitle, 1),
        new("zebes-stars-upper-left", CinematicSpritePose.ZebesStarsUpperLeft, 1),
        new("zebes-stars-upper-right", CinematicSpritePose.ZebesStarsUpperRight, 1),
        new("zebes-stars-lower-left", CinematicSpritePose.ZebesStarsLowerLeft, 1),
        new("zebes-stars-lower-right", CinematicSpritePose.ZebesStarsLowerRight, 1),
        new("small-explosion-spark", CinematicSpritePose.SmallExplosionSpark, 1),
        new("small-explosion-flare", CinematicSpritePose.SmallExplosionFlare, 1),
        new("small-explosion-fireball", CinematicSpritePose.SmallExplosionFireball, 1),
        new("small-explosion-hollowing", CinematicSpritePose.SmallExplosionHollowing, 1),
        new("small-explosion-ring", CinematicSpritePose.SmallExplosionRing, 1),
        new("small-explosion-fading-ring", CinematicSpritePose.SmallExplosionFadingRing, 1),
        new("large-blast-fireball-cluster", CinematicSpritePose.LargeBlastFireballCluster, 1),
        new("large-blast-breaking-cluster", CinematicSpritePose.LargeBlastBreakingCluster, 1),
        new("large-blast-scattering-embers", CinematicSpritePose.LargeBlastScatteringEmbers, 1),
        new("large-blast-fading-embers", CinematicSpritePose.LargeBlastFadingEmbers, 1),
        new("station-blast-flare", CinematicSpritePose.StationBlastFlare, 1),
        new("station-blast-fireball", CinematicSpritePose.StationBlastFireball, 1),
        new("station-blast-bursting", CinematicSpritePose.StationBlastBursting, 1),
        new("station-blast-ringed-fireball", CinematicSpritePose.StationBlastRingedFireball, 1),
        new("station-blast-ring", CinematicSpritePose.StationBlastRing, 1),
        new("station-blast-fading-ring", CinematicSpritePose.StationBlastFadingRing, 1),
        new("zebes-japanese-title", CinematicSpritePose.ZebesJapaneseTitle, 1),
    ];
}
