/*
 * Builds the body layers drawn for one Samus pose and frame: a top half always, a bottom half only
 * when the pose's movement type and frame allow it, and an optional chest cover offset. Of is the
 * entry point and calls ShowsBottomHalf and ChestCover separately with the same pose and frame.
 * Only ChestCover reads the artwork sources.
 */
namespace SuperMetroid.AssetExtraction.Samus;

using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

[StateGraph("SuperMetroid.AssetExtraction.Samus.SamusBodyComposition")]
internal readonly partial record struct SamusBodyComposition(
    SamusBodyHalfFrame Top,
    SamusBodyHalfFrame? Bottom,
    Offset16<ScreenPixels>? ChestCover);

internal static partial class SamusBodyCompositions
{
    internal static SamusBodyComposition Of(
        SamusPoseId pose,
        int pictureFrame,
        SamusBodySources artwork)
    {
        // The artwork is checked for every pose, even though only chest-covered poses read it.
        Ensure.NotNull(artwork, nameof(artwork));

        return new SamusBodyComposition(
            new SamusBodyHalfFrame(pose, SamusBodyHalf.Top, pictureFrame),
            ShowsBottomHalf(pose, pictureFrame)
                ? new SamusBodyHalfFrame(pose, SamusBodyHalf.Bottom, pictureFrame)
                : null,
            ChestCover(pose, pictureFrame, artwork));
    }

    /// <summary>
    /// Each flag below is true unless its movement type matches and its frame or pose test fails.
    /// The result ANDs all of them with the exclusion list, so any one failing rule hides the
    /// bottom half.
    /// </summary>
    internal static bool ShowsBottomHalf(SamusPoseId pose, int animationFrame)
    {
        var movementType = SamusPoseMetadata.ReadMovementType(pose);
        var isExcluded = movementType is SamusMovementType.FaceScreenWalkJumpOrLand or SamusMovementType.MorphedIdle
            or SamusMovementType.MorphedMovement or SamusMovementType.SpringBallRisingFacingScreen
            or SamusMovementType.SpringBallFallingFacingScreen or SamusMovementType.Death
            or SamusMovementType.MorphedFalling;
        // For MorphBallMovement outside space jump and screw attack, frame 5 hides the bottom
        // half, while frames 0 and 11 show it.
        var showsBottomHalf = movementType != SamusMovementType.MorphBallMovement
            || SamusPoseMetadata.IsSpaceJumpPose(pose)
            || SamusPoseMetadata.IsScrewAttackPose(pose)
            || animationFrame == 0
            || animationFrame >= 11;
        var showsBottomHalfDuringWallJump =
            movementType != SamusMovementType.MorphBallAgainstWall
            || !SamusPoseTraits.IsIn(pose, SamusPoseFamily.PlainGroundTurn)
            || animationFrame >= 3;
        var showsBottomHalfDuringMorphTransition =
            movementType != SamusMovementType.SpinningIntoMorphBall
            || !SamusPoseMetadata.IsMorphTransitionPose(pose);
        // SpringBallBounce hides frames 3 through 12; frame 13 shows again.
        var showsBottomHalfDuringSpringBallTransition =
            movementType != SamusMovementType.SpringBallBounce
            || animationFrame < 3
            || animationFrame >= 13;
        // BallSwingingAfterGrapple hides frames 2 through 8.
        var showsBottomHalfDuringGrappleSwing =
            movementType != SamusMovementType.BallSwingingAfterGrapple
            || animationFrame < 2
            || animationFrame >= 9;
        // For EnergyFullyRefilledIdle, family A always hides the bottom half, and family C hides
        // it below frame 2.
        var showsBottomHalfDuringEnergyFullRefill =
            movementType != SamusMovementType.EnergyFullyRefilledIdle
            || (!SamusPoseTraits.IsIn(pose, SamusPoseFamily.FullEnergyRefillA)
                && (!SamusPoseTraits.IsIn(pose, SamusPoseFamily.FullEnergyRefillC)
                    || animationFrame >= 2));
        return !isExcluded
            && showsBottomHalf
            && showsBottomHalfDuringWallJump
            && showsBottomHalfDuringMorphTransition
            && showsBottomHalfDuringSpringBallTransition
            && showsBottomHalfDuringGrappleSwing
            && showsBottomHalfDuringEnergyFullRefill;
    }

    private static Offset16<ScreenPixels>? ChestCover(
        SamusPoseId pose,
        int animationFrame,
        SamusBodySources artwork)
    {
        // Poses outside the chest-covered family get null, so their composition carries no cover.
        if (!SamusPoseTraits.IsIn(pose, SamusPoseFamily.ChestCovered))
            return null;

        var pictureFrame = SamusAnimationLayout.FrameAt(
            SamusAnimationDelays.AnimationForPose(pose),
            animationFrame);
        // The Y offset adds the pose's origin rise to the fixed definition point. A rise of 4 with
        // a definition Y of 10 gives 14, while X is taken unchanged.
        var bodyRise = artwork.Gameplay.OriginRise(pose, pictureFrame);
        return Offset16<ScreenPixels>.Of(
            SamusBodyPlacementSourceDefinitions.ChestCoverFromWorldPoint.X,
            bodyRise + SamusBodyPlacementSourceDefinitions.ChestCoverFromWorldPoint.Y);
    }
}
