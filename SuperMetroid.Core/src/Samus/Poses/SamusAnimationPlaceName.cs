/*
 * Declares an internal enum of twenty-four named animation positions with implicit values.
 */
namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Values follow declaration order, from NeutralJumpRise at 0 to SpinJumpWallContactRewind at 23,
/// so inserting a member renumbers all that follow.
/// </summary>
internal enum SamusAnimationPlaceName
{
    NeutralJumpRise,
    SpaceJumpSpinStart,
    SpaceJumpSpinMiddle,
    WallJumpOrdinarySpinStart,
    WallJumpSpaceJumpSpinStart,
    WallJumpScrewAttackSpinStart,
    SpinJumpWallJumpReady,
    ScrewAttackWallJumpReady,
    ScrewAttackSpinStart,
    FastFallStart,
    DrainedAbleToStandFirst,
    DrainedAbleToStand,
    DrainedUnableToStandFirst,
    DrainedUnableToStandLast,
    DrainedUnableToStand,
    DrainedHyperBeamAcquisition,
    DrainedRainbowStop,
    DrainedLanding,
    DrainedReleaseCrouching,
    DrainedReleaseStanding,
    DrainedFallInitial,
    DrainedPutCrouching,
    ScrewAttackWallContactRewind,
    SpinJumpWallContactRewind
}
