/*
 * Holds, for one facing direction, the set of animation frame ids a walking space pirate draws:
 * flinching, an eight-frame stride, standing, three claw poses plus a leaning one, firing, and two
 * looking poses. Only two instances exist, Left and Right, each built once by a static property
 * initializer and shared by every caller. The record is a node in a state graph through
 * IStateGraphNode, with the facing stored beside the frames.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial record WalkingSpacePirateSide(
    HorizontalDirection   Facing,
    EnemyFrameId          Flinch,
    EnemyFrameId[]        Striding,
    EnemyFrameId          Standing,
    EnemyFrameId          ClawsLifting,
    EnemyFrameId          ClawsForward,
    EnemyFrameId          ClawsRaised, 
    EnemyFrameId          ClawsRaisedLeaning,
    EnemyFrameId          Firing,
    EnemyFrameId          LookingAtViewer,
    EnemyFrameId          LookingAway
    ) : IStateGraphNode
{
    /// <summary>
    /// Left-facing set. Its Striding array lists the far leg's four phases (back, lifting, passing,
    /// planting) at indexes 0 to 3, then the near leg's same four at 4 to 7.
    /// </summary>
    internal static WalkingSpacePirateSide Left { get; } = new (
        HorizontalDirection.Left,
        EnemyFrameId.WalkingPirateFlinchLeft,
        [
            EnemyFrameId.WalkingPirateWalkingLeftFarLegBack,
            EnemyFrameId.WalkingPirateWalkingLeftFarLegLifting,
            EnemyFrameId.WalkingPirateWalkingLeftFarLegPassing,
            EnemyFrameId.WalkingPirateWalkingLeftFarLegPlanting,
            EnemyFrameId.WalkingPirateWalkingLeftNearLegBack,
            EnemyFrameId.WalkingPirateWalkingLeftNearLegLifting,
            EnemyFrameId.WalkingPirateWalkingLeftNearLegPassing,
            EnemyFrameId.WalkingPirateWalkingLeftNearLegPlanting
        ],
        EnemyFrameId.WalkingPirateStandingFacingLeft,
        EnemyFrameId.WalkingPirateClawsLiftingFacingLeft,
        EnemyFrameId.WalkingPirateClawsForwardFacingLeft,
        EnemyFrameId.WalkingPirateClawsRaisedFacingLeft,
        EnemyFrameId.WalkingPirateClawsRaisedLeaningFacingLeft,
        EnemyFrameId.WalkingPirateFiringFacingLeft,
        EnemyFrameId.WalkingPirateLookingAtViewerFacingLeft,
        EnemyFrameId.WalkingPirateLookingAwayFacingLeft);

    /// <summary>
    /// Mirror of Left, with arguments in the same positions and Striding in the same order, so
    /// index i picks the same stride pose on either side. Turning round only swaps the instance and
    /// keeps the index.
    /// </summary>
    internal static WalkingSpacePirateSide Right { get; } = new (
        HorizontalDirection.Right,
        EnemyFrameId.WalkingPirateFlinchRight,
        [
            EnemyFrameId.WalkingPirateWalkingRightFarLegBack,
            EnemyFrameId.WalkingPirateWalkingRightFarLegLifting,
            EnemyFrameId.WalkingPirateWalkingRightFarLegPassing,
            EnemyFrameId.WalkingPirateWalkingRightFarLegPlanting,
            EnemyFrameId.WalkingPirateWalkingRightNearLegBack,
            EnemyFrameId.WalkingPirateWalkingRightNearLegLifting,
            EnemyFrameId.WalkingPirateWalkingRightNearLegPassing,
            EnemyFrameId.WalkingPirateWalkingRightNearLegPlanting
        ],
        EnemyFrameId.WalkingPirateStandingFacingRight,
        EnemyFrameId.WalkingPirateClawsLiftingFacingRight,
        EnemyFrameId.WalkingPirateClawsForwardFacingRight,
        EnemyFrameId.WalkingPirateClawsRaisedFacingRight,
        EnemyFrameId.WalkingPirateClawsRaisedLeaningFacingRight,
        EnemyFrameId.WalkingPirateFiringFacingRight,
        EnemyFrameId.WalkingPirateLookingAtViewerFacingRight,
        EnemyFrameId.WalkingPirateLookingAwayFacingRight);
}
