/*
 * Lists the intro's explosion sprite frames in a fixed order. Each entry pairs a stable string ID
 * with a cinematic sprite pose and a small integer. There are six small-explosion entries followed
 * by six big-explosion entries, each group running from spark to its final ring or smoke stage.
 */
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

internal static partial class IntroMotherBrainExplosionSpriteDefinitions
{
    /// <summary>
    /// Built once and shared. Each ID differs only by its prefix and pose name, so the two groups
    /// cannot collide.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("small-explosion-spark", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionSpark, 1),
        new("small-explosion-flare", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionFlare, 1),
        new("small-explosion-fireball", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionFireball, 4),
        new("small-explosion-hollowing", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionHollowing, 4),
        new("small-explosion-ring", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionRing, 4),
        new("small-explosion-fading-ring", Core.Frontend.Intro.CinematicSpritePose.SmallExplosionFadingRing, 4),
        new("big-explosion-spark", Core.Frontend.Intro.CinematicSpritePose.BigExplosionSpark, 1),
        new("big-explosion-flare", Core.Frontend.Intro.CinematicSpritePose.BigExplosionFlare, 4),
        new("big-explosion-fireball", Core.Frontend.Intro.CinematicSpritePose.BigExplosionFireball, 4),
        new("big-explosion-bursting", Core.Frontend.Intro.CinematicSpritePose.BigExplosionBursting, 4),
        new("big-explosion-spiked-ring", Core.Frontend.Intro.CinematicSpritePose.BigExplosionSpikedRing, 4),
        new("big-explosion-scattered-smoke", Core.Frontend.Intro.CinematicSpritePose.BigExplosionScatteredSmoke, 4),
    ];
}
