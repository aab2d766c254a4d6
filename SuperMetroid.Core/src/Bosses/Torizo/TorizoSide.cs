/*
 * Holds every Torizo pose frame id for one facing, grouped by role: ten whole-body poses, two
 * foot-forward stance sets that each carry six spewing frames plus near-arm and far-arm sequences,
 * and two walking strides. Left and Right are the two prebuilt instances. Behavior code holds one
 * of them and reads poses by role, so the same logic drives either facing. Near and far name limbs
 * relative to the facing: facing left, near is the sheet's left limb, and facing right, near is
 * the right limb. The Forward helpers turn right-facing distances and offsets into the current
 * facing.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// A facing side for the Torizo pose set.
///
/// The sheet provides separate right-facing and left-facing poses. The side
/// record keeps one behavior language while the current enemy gets the
/// baked-left or baked-right poses.
/// </summary>
internal sealed partial record TorizoSide(
    HorizontalDirection Facing,
    EnemyFrameId Seated,
    EnemyFrameId RisingFromSeat,
    EnemyFrameId Crouched,
    EnemyFrameId HalfRisen,
    EnemyFrameId NearlyUpright,
    EnemyFrameId UprightStepping,
    EnemyFrameId UprightWideStance,
    EnemyFrameId JumpCrouch,
    EnemyFrameId Springing,
    EnemyFrameId Leaping,
    TorizoStance NearFootForward,
    TorizoStance FarFootForward,
    TorizoStride NearLegStep,
    TorizoStride FarLegStep)
{
    /// <summary>
    /// Left-facing pose set. Near roles take the left-limb frames (LeftFootForward, WalkingLeftLeg)
    /// and far roles take the right-limb frames. The first eleven arguments bind by position to the
    /// primary constructor, and they all share the EnemyFrameId type. Reordering the record's
    /// parameters would therefore still compile but silently swap poses, so any change to the
    /// parameter list must be matched here and in Right. NearLegStep is given Right and FarLegStep
    /// is given Left, the reverse of the Right instance. Both instances pass the same
    /// TorizoStrideDefinitions.NearLeg and FarLeg values, so only the frames and the direction
    /// differ between the two facings.
    /// </summary>
    internal static TorizoSide Left { get; } = new(
        HorizontalDirection.Left,
        EnemyFrameId.TorizoFacingLeftSeated,
        EnemyFrameId.TorizoFacingLeftRisingFromSeat,
        EnemyFrameId.TorizoFacingLeftCrouched,
        EnemyFrameId.TorizoFacingLeftHalfRisen,
        EnemyFrameId.TorizoFacingLeftNearlyUpright,
        EnemyFrameId.TorizoFacingLeftUprightStepping,
        EnemyFrameId.TorizoFacingLeftUprightWideStance,
        EnemyFrameId.TorizoFacingLeftJumpCrouch,
        EnemyFrameId.TorizoFacingLeftSpringing,
        EnemyFrameId.TorizoFacingLeftLeaping,
        NearFootForward: new(
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingHeadLowered,
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingHeadRaised,
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingMouthOpening,
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmThrust,
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmRaised,
            EnemyFrameId.TorizoFacingLeftLeftFootForwardSpewingArmDrawnBack,
            NearArm: new(
                EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmDown,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmLifting,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmLevel,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmRaised,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardNearArmOverhead),
            FarArm: new(
                EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmDown,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmLifting,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmLevel,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmRaised,
                EnemyFrameId.TorizoFacingLeftLeftFootForwardFarArmOverhead)),
        FarFootForward: new(
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingHeadLowered,
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingHeadRaised,
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingMouthOpening,
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmThrust,
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmRaised,
            EnemyFrameId.TorizoFacingLeftRightFootForwardSpewingArmDrawnBack,
            NearArm: new(
                EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmDown,
                EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmLifting,
                EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmLevel,
                EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmRaised,
                EnemyFrameId.TorizoFacingLeftRightFootForwardNearArmOverhead),
            FarArm: new(
                EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmDown,
                EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmLifting,
                EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmLevel,
                EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmRaised,
                EnemyFrameId.TorizoFacingLeftRightFootForwardFarArmOverhead)),
        NearLegStep: new(
            HorizontalDirection.Right,
            EnemyFrameId.TorizoFacingLeftWalkingLeftLegLifting,
            EnemyFrameId.TorizoFacingLeftWalkingLeftLegSwinging,
            EnemyFrameId.TorizoFacingLeftWalkingLeftLegReaching,
            EnemyFrameId.TorizoFacingLeftWalkingLeftLegPlanting,
            EnemyFrameId.TorizoFacingLeftWalkingLeftLegPlanted,
            TorizoStrideDefinitions.NearLeg),
        FarLegStep: new(
            HorizontalDirection.Left,
            EnemyFrameId.TorizoFacingLeftWalkingRightLegLifting,
            EnemyFrameId.TorizoFacingLeftWalkingRightLegSwinging,
            EnemyFrameId.TorizoFacingLeftWalkingRightLegReaching,
            EnemyFrameId.TorizoFacingLeftWalkingRightLegPlanting,
            EnemyFrameId.TorizoFacingLeftWalkingRightLegPlanted,
            TorizoStrideDefinitions.FarLeg));

    /// <summary>
    /// Right-facing counterpart of Left, built in the same argument order. Here near roles map to
    /// the sheet's right limb: NearFootForward uses RightFootForward frames and NearLegStep uses
    /// WalkingRightLeg frames. The step directions are swapped relative to Left, with Left for the
    /// near leg and Right for the far leg. As a result, the near stride is given the direction
    /// opposite to the facing in both instances, and the far stride is given the facing's own
    /// direction. Keeping each role's frames and direction in the same place in both instances lets
    /// behavior code stay side-agnostic.
    /// </summary>
    internal static TorizoSide Right { get; } = new(
        HorizontalDirection.Right,
        EnemyFrameId.TorizoFacingRightSeated,
        EnemyFrameId.TorizoFacingRightRisingFromSeat,
        EnemyFrameId.TorizoFacingRightCrouched,
        EnemyFrameId.TorizoFacingRightHalfRisen,
        EnemyFrameId.TorizoFacingRightNearlyUpright,
        EnemyFrameId.TorizoFacingRightUprightStepping,
        EnemyFrameId.TorizoFacingRightUprightWideStance,
        EnemyFrameId.TorizoFacingRightJumpCrouch,
        EnemyFrameId.TorizoFacingRightSpringing,
        EnemyFrameId.TorizoFacingRightLeaping,
        NearFootForward: new(
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingHeadLowered,
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingHeadRaised,
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingMouthOpening,
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmThrust,
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmRaised,
            EnemyFrameId.TorizoFacingRightRightFootForwardSpewingArmDrawnBack,
            NearArm: new(
                EnemyFrameId.TorizoFacingRightRightFootForwardNearArmDown,
                EnemyFrameId.TorizoFacingRightRightFootForwardNearArmLifting,
                EnemyFrameId.TorizoFacingRightRightFootForwardNearArmLevel,
                EnemyFrameId.TorizoFacingRightRightFootForwardNearArmRaised,
                EnemyFrameId.TorizoFacingRightRightFootForwardNearArmOverhead),
            FarArm: new(
                EnemyFrameId.TorizoFacingRightRightFootForwardFarArmDown,
                EnemyFrameId.TorizoFacingRightRightFootForwardFarArmLifting,
                EnemyFrameId.TorizoFacingRightRightFootForwardFarArmLevel,
                EnemyFrameId.TorizoFacingRightRightFootForwardFarArmRaised,
                EnemyFrameId.TorizoFacingRightRightFootForwardFarArmOverhead)),
        FarFootForward: new(
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingHeadLowered,
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingHeadRaised,
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingMouthOpening,
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmThrust,
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmRaised,
            EnemyFrameId.TorizoFacingRightLeftFootForwardSpewingArmDrawnBack,
            NearArm: new(
                EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmDown,
                EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmLifting,
                EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmLevel,
                EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmRaised,
                EnemyFrameId.TorizoFacingRightLeftFootForwardNearArmOverhead),
            FarArm: new(
                EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmDown,
                EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmLifting,
                EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmLevel,
                EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmRaised,
                EnemyFrameId.TorizoFacingRightLeftFootForwardFarArmOverhead)),
        NearLegStep: new(
            HorizontalDirection.Left,
            EnemyFrameId.TorizoFacingRightWalkingRightLegLifting,
            EnemyFrameId.TorizoFacingRightWalkingRightLegSwinging,
            EnemyFrameId.TorizoFacingRightWalkingRightLegReaching,
            EnemyFrameId.TorizoFacingRightWalkingRightLegPlanting,
            EnemyFrameId.TorizoFacingRightWalkingRightLegPlanted,
            TorizoStrideDefinitions.NearLeg),
        FarLegStep: new(
            HorizontalDirection.Right,
            EnemyFrameId.TorizoFacingRightWalkingLeftLegLifting,
            EnemyFrameId.TorizoFacingRightWalkingLeftLegSwinging,
            EnemyFrameId.TorizoFacingRightWalkingLeftLegReaching,
            EnemyFrameId.TorizoFacingRightWalkingLeftLegPlanting,
            EnemyFrameId.TorizoFacingRightWalkingLeftLegPlanted,
            TorizoStrideDefinitions.FarLeg));

    /// <summary>
    /// Passes the pixel count and this side's Facing to TowardDirection.Toward, so the result
    /// depends only on those two values. Callers can express a horizontal distance once and have it
    /// resolved for whichever instance they hold. A zero pixel count is handed through the same
    /// call with no special case here.
    /// </summary>
    internal int Forward(int pixels)
        => TowardDirection.Toward(pixels, Facing);

    /// <summary>
    /// Takes an offset authored for the right-facing pose. For Right it is returned unchanged, and
    /// otherwise MirroredX is applied. Because the test checks only for Right, any Facing value
    /// other than Right takes the mirrored branch. This lets hitbox, spawn or attachment offsets be
    /// written once for the right-facing sheet and reused for Left without a second table.
    /// </summary>
    internal Offset16<RoomPixels> Forward(Offset16<RoomPixels> facingRight)
        => Facing == HorizontalDirection.Right
            ? facingRight
            : facingRight.MirroredX();
}
