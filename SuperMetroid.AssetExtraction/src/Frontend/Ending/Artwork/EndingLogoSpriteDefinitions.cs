/*
 * Lists eight logo frames in a fixed order, each pairing a string key with a cinematic sprite pose
 * and an integer.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>Bank 8E logo frame selectors and original poses</summary>
public static partial class EndingLogoSpriteDefinitions
{
    /// <summary>
    /// The two S halves come first, then three right-circle and three left-circle stages, whose
    /// integers mirror each other as 12, 18 and 25.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; }
        =
    [
        new("s-upper", CinematicSpritePose.LogoSUpper, 14),
        new("s-lower", CinematicSpritePose.LogoSLower, 14),
        new("circle-right-1", CinematicSpritePose.LogoRightCircleTip, 12),
        new("circle-right-2", CinematicSpritePose.LogoRightCircleTipAndBlade, 18),
        new("circle-right-3", CinematicSpritePose.LogoRightCircleWhole, 25),
        new("circle-left-1", CinematicSpritePose.LogoLeftCircleTip, 12),
        new("circle-left-2", CinematicSpritePose.LogoLeftCircleTipAndBlade, 18),
        new("circle-left-3", CinematicSpritePose.LogoLeftCircleWhole, 25)
    ];
}
