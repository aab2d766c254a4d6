using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The EndingReward family's frames: Samus suitless, suited and helmetless, in the order the poses stand.
/// </summary>
public static partial class EndingRewardSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("suitless-idle-upper", CinematicSpritePose.SuitlessIdleUpper, 1),
        new("suitless-lower", CinematicSpritePose.SuitlessLower, 1),
        new("suitless-ponytail-tied", CinematicSpritePose.SuitlessPonytailTied, 1),
        new("suitless-hands-to-ponytail", CinematicSpritePose.SuitlessHandsToPonytail, 1),
        new("suitless-untying-ponytail", CinematicSpritePose.SuitlessUntyingPonytail, 1),
        new("suitless-ponytail-untied", CinematicSpritePose.SuitlessPonytailUntied, 1),
        new("suitless-hair-falling-loose", CinematicSpritePose.SuitlessHairFallingLoose, 1),
        new("suitless-hair-swinging", CinematicSpritePose.SuitlessHairSwinging, 1),
        new("suitless-hair-swept-back", CinematicSpritePose.SuitlessHairSweptBack, 1),
        new("suitless-hair-flowing", CinematicSpritePose.SuitlessHairFlowing, 1),
        new("suitless-standing", CinematicSpritePose.SuitlessStanding, 1),
        new("suitless-prepare-jump", CinematicSpritePose.SuitlessPrepareJump, 1),
        new("suitless-jumping", CinematicSpritePose.SuitlessJumping, 1),
        new("samus-falling", CinematicSpritePose.SamusFalling, 1),
        new("samus-landing", CinematicSpritePose.SamusLanding, 1),
        new("samus-landed", CinematicSpritePose.SamusLanded, 1),
        new("samus-shooting", CinematicSpritePose.SamusShooting, 1),
        new("suited-idle-body", CinematicSpritePose.SuitedIdleBody, 1),
        new("suited-helmet-head", CinematicSpritePose.SuitedHelmetHead, 1),
        new("helmetless-head-resting", CinematicSpritePose.HelmetlessHeadResting, 1),
        new("suited-headless-body", CinematicSpritePose.SuitedHeadlessBody, 1),
        new("suited-arm-lowered", CinematicSpritePose.SuitedArmLowered, 1),
        new("suited-arm-swinging-up", CinematicSpritePose.SuitedArmSwingingUp, 1),
        new("suited-arm-fist-forward", CinematicSpritePose.SuitedArmFistForward, 1),
        new("suited-arm-fist-raised", CinematicSpritePose.SuitedArmFistRaised, 1),
        new("suited-arm-fist-drawing-in", CinematicSpritePose.SuitedArmFistDrawingIn, 1),
        new("suited-arm-fist-at-chest", CinematicSpritePose.SuitedArmFistAtChest, 1),
        new("suited-arm-fist-turning", CinematicSpritePose.SuitedArmFistTurning, 1),
        new("suited-arm-fist-turned", CinematicSpritePose.SuitedArmFistTurned, 1),
        new("helmetless-head-smile-starting", CinematicSpritePose.HelmetlessHeadSmileStarting, 1),
        new("helmetless-head-smile-widening", CinematicSpritePose.HelmetlessHeadSmileWidening, 1),
        new("helmetless-head-smiling", CinematicSpritePose.HelmetlessHeadSmiling, 1),
        new("suited-prepare-jump", CinematicSpritePose.SuitedPrepareJump, 1),
        new("suited-jumping", CinematicSpritePose.SuitedJumping, 1),
        new("suited-helmet-jump-level", CinematicSpritePose.SuitedHelmetJumpLevel, 1),
        new("suited-helmet-jump-tilted", CinematicSpritePose.SuitedHelmetJumpTilted, 1),
        new("helmetless-jump-head", CinematicSpritePose.HelmetlessJumpHead, 1),
    ];
}
