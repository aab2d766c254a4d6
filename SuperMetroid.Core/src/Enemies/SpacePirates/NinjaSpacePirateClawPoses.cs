/*
 * Bundles a horizontal facing with eight enemy frame IDs for the claw poses, so callers pick a set
 * by facing and then read frames by pose name. Two shared instances exist, one per facing, built
 * once at type initialization and exposed through get-only properties. As a positional record, two
 * sets compare equal when the facing and all eight frames match.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

[StateGraph(Stable = true)]
[StateGraphCatalog(Memberwise = false)]
[StateGraphCatalog(Order = StateGraphSetupPhase.Early)]
internal sealed partial record NinjaSpacePirateClawPoses(
    HorizontalDirection Facing,
    EnemyFrameId Crouch,
    EnemyFrameId ClawsReady,
    EnemyFrameId ClawDrawnBack,
    EnemyFrameId ClawRaisedHigh,
    EnemyFrameId ClawRaisedOverhead,
    EnemyFrameId ClawSwungForward,
    EnemyFrameId ClawsSweptDown,
    EnemyFrameId UprightClawsLowered)
    : IStateGraphNode
{
    /// <summary>
    /// Every frame here is the facing-left variant, matching Facing; a new pose property needs its
    /// left frame added here.
    /// </summary>
    internal static NinjaSpacePirateClawPoses Left { get; } = new(
        Facing: HorizontalDirection.Left,
        Crouch: EnemyFrameId.NinjaPirateCrouchFacingLeft,
        ClawsReady: EnemyFrameId.NinjaPirateClawsReadyFacingLeft,
        ClawDrawnBack: EnemyFrameId.NinjaPirateClawDrawnBackFacingLeft,
        ClawRaisedHigh: EnemyFrameId.NinjaPirateClawRaisedHighFacingLeft,
        ClawRaisedOverhead: EnemyFrameId.NinjaPirateClawRaisedOverheadFacingLeft,
        ClawSwungForward: EnemyFrameId.NinjaPirateClawSwungForwardFacingLeft,
        ClawsSweptDown: EnemyFrameId.NinjaPirateClawsSweptDownFacingLeft,
        UprightClawsLowered: EnemyFrameId.NinjaPirateUprightClawsLoweredFacingLeft);

    /// <summary>
    /// Mirror of Left with facing-right frames, so code reading a pose gets the correct side from
    /// whichever set it holds.
    /// </summary>
    internal static NinjaSpacePirateClawPoses Right { get; } = new(
        Facing: HorizontalDirection.Right,
        Crouch: EnemyFrameId.NinjaPirateCrouchFacingRight,
        ClawsReady: EnemyFrameId.NinjaPirateClawsReadyFacingRight,
        ClawDrawnBack: EnemyFrameId.NinjaPirateClawDrawnBackFacingRight,
        ClawRaisedHigh: EnemyFrameId.NinjaPirateClawRaisedHighFacingRight,
        ClawRaisedOverhead: EnemyFrameId.NinjaPirateClawRaisedOverheadFacingRight,
        ClawSwungForward: EnemyFrameId.NinjaPirateClawSwungForwardFacingRight,
        ClawsSweptDown: EnemyFrameId.NinjaPirateClawsSweptDownFacingRight,
        UprightClawsLowered: EnemyFrameId.NinjaPirateUprightClawsLoweredFacingRight);
}
