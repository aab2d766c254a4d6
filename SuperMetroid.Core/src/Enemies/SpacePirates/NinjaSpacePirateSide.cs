/*
 * Holds the animation frame ids a Space Pirate uses while facing one horizontal direction, one
 * positional field per pose, plus two eight-frame sequences for spinning and running. Facing is
 * not stored. It is read from the claw pose set, and Ahead uses it to mirror horizontal offsets.
 * Ready-made sides come only from the static Left and Right instances, which differ only in the
 * frame ids and claw poses they pass.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

using SuperMetroid.Core.Spatial;
using EnemyFrameId = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

/// <summary>
/// Pose set for one direction of a complete Space Pirate.
/// </summary>
[StateGraphCatalog(new[] { "Left", "Right" })]
internal sealed partial record NinjaSpacePirateSide(
    NinjaSpacePirateClawPoses Claw,
    EnemyFrameId[] Spinning,
    EnemyFrameId ReadyFeetClose,
    EnemyFrameId ReadyFeetApart,
    EnemyFrameId ReadyFeetWide,
    EnemyFrameId Flinch,
    EnemyFrameId LeapCrouch,
    EnemyFrameId TuckedJump,
    EnemyFrameId DiveKick,
    EnemyFrameId[] Running,
    EnemyFrameId LookingAtViewer,
    EnemyFrameId Standing,
    EnemyFrameId LookingAway,
    EnemyFrameId KickChambered,
    EnemyFrameId KickExtending,
    EnemyFrameId KickExtended)
{
    // Ahead depends on this value. When it is Right, an offset is returned unchanged. Any other
    // value negates X and keeps Y, so (6, -4) becomes (-6, -4). Callers can therefore describe
    // positions for a right-facing pirate and get the mirrored position for the other side.
    internal HorizontalDirection Facing => Claw.Facing;

    /// <summary>Returns an offset signed toward this side's facing.</summary>
    internal Offset16<RoomPixels> Ahead(Offset16<RoomPixels> offset) =>
        Facing == HorizontalDirection.Right ? offset : new(-offset.X, offset.Y);

    // The arguments bind by position. Most of them are the same EnemyFrameId type, so putting two
    // in the wrong order still compiles but shows the wrong pose. Spinning lists eight turns in
    // 45-degree steps from 0 to 315. Running lists four far-leg phases followed by the same four
    // near-leg phases. The getter returns this single instance every time, so every user shares
    // its arrays. Record equality compares those arrays by reference, not by their contents.
    internal static NinjaSpacePirateSide Left { get; } = new(
        NinjaSpacePirateClawPoses.Left,
        new[]
        {
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned0,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned45,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned90,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned135,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned180,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned225,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned270,
            EnemyFrameId.NinjaPirateSpinningFacingLeftTurned315,
        },
        EnemyFrameId.NinjaPirateReadyFacingLeftFeetClose,
        EnemyFrameId.NinjaPirateReadyFacingLeftFeetApart,
        EnemyFrameId.NinjaPirateReadyFacingLeftFeetWide,
        EnemyFrameId.NinjaPirateFlinchFacingLeft,
        EnemyFrameId.NinjaPirateLeapCrouchFacingLeft,
        EnemyFrameId.NinjaPirateTuckedJumpFacingLeft,
        EnemyFrameId.NinjaPirateDiveKickFacingLeft,
        new[]
        {
            EnemyFrameId.NinjaPirateRunningLeftFarLegBack,
            EnemyFrameId.NinjaPirateRunningLeftFarLegLifting,
            EnemyFrameId.NinjaPirateRunningLeftFarLegPassing,
            EnemyFrameId.NinjaPirateRunningLeftFarLegPlanting,
            EnemyFrameId.NinjaPirateRunningLeftNearLegBack,
            EnemyFrameId.NinjaPirateRunningLeftNearLegLifting,
            EnemyFrameId.NinjaPirateRunningLeftNearLegPassing,
            EnemyFrameId.NinjaPirateRunningLeftNearLegPlanting,
        },
        EnemyFrameId.NinjaPirateLookingAtViewerFacingLeft,
        EnemyFrameId.NinjaPirateStandingFacingLeft,
        EnemyFrameId.NinjaPirateLookingAwayFacingLeft,
        EnemyFrameId.NinjaPirateKickChamberedFacingLeft,
        EnemyFrameId.NinjaPirateKickExtendingFacingLeft,
        EnemyFrameId.NinjaPirateKickExtendedFacingLeft);

    // The argument order, the array lengths and the phase order match Left exactly. Code that
    // indexes Spinning or Running can then use the same index for either side.
    internal static NinjaSpacePirateSide Right { get; } = new(
        NinjaSpacePirateClawPoses.Right,
        new[]
        {
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned0,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned45,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned90,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned135,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned180,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned225,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned270,
            EnemyFrameId.NinjaPirateSpinningFacingRightTurned315,
        },
        EnemyFrameId.NinjaPirateReadyFacingRightFeetClose,
        EnemyFrameId.NinjaPirateReadyFacingRightFeetApart,
        EnemyFrameId.NinjaPirateReadyFacingRightFeetWide,
        EnemyFrameId.NinjaPirateFlinchFacingRight,
        EnemyFrameId.NinjaPirateLeapCrouchFacingRight,
        EnemyFrameId.NinjaPirateTuckedJumpFacingRight,
        EnemyFrameId.NinjaPirateDiveKickFacingRight,
        new[]
        {
            EnemyFrameId.NinjaPirateRunningRightFarLegBack,
            EnemyFrameId.NinjaPirateRunningRightFarLegLifting,
            EnemyFrameId.NinjaPirateRunningRightFarLegPassing,
            EnemyFrameId.NinjaPirateRunningRightFarLegPlanting,
            EnemyFrameId.NinjaPirateRunningRightNearLegBack,
            EnemyFrameId.NinjaPirateRunningRightNearLegLifting,
            EnemyFrameId.NinjaPirateRunningRightNearLegPassing,
            EnemyFrameId.NinjaPirateRunningRightNearLegPlanting,
        },
        EnemyFrameId.NinjaPirateLookingAtViewerFacingRight,
        EnemyFrameId.NinjaPirateStandingFacingRight,
        EnemyFrameId.NinjaPirateLookingAwayFacingRight,
        EnemyFrameId.NinjaPirateKickChamberedFacingRight,
        EnemyFrameId.NinjaPirateKickExtendingFacingRight,
        EnemyFrameId.NinjaPirateKickExtendedFacingRight);
}
