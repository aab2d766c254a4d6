using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// The IntroEggEffect family's frames: the egg's shell fragments and the slime.
/// </summary>
internal static partial class IntroEggEffectSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("egg-shell-upper-left", CinematicSpritePose.EggShellUpperLeft, 1),
        new("egg-shell-upper-right", CinematicSpritePose.EggShellUpperRight, 1),
        new("egg-shell-left", CinematicSpritePose.EggShellLeft, 1),
        new("egg-shell-centre", CinematicSpritePose.EggShellCentre, 1),
        new("egg-shell-right", CinematicSpritePose.EggShellRight, 1),
        new("egg-shell-lower", CinematicSpritePose.EggShellLower, 1),
        new("slime-moving", CinematicSpritePose.SlimeMoving, 1),
        new("slime-splash-crown", CinematicSpritePose.SlimeSplashCrown, 1),
        new("slime-splash-peak", CinematicSpritePose.SlimeSplashPeak, 1),
        new("slime-splash-sinking", CinematicSpritePose.SlimeSplashSinking, 1),
        new("slime-puddle", CinematicSpritePose.SlimePuddle, 1),
    ];
}
