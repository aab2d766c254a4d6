/*
 * A displacement value that also records the side to check for collisions. Three factories build
 * it from an explicit side, from the facing side, or from facing combined with acceleration mode.
 * All three pass through Toward, so the speed state works out the amount.
 */
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct SamusHorizontalDisplacement(
    [StateGraphArgument("Displacement")] SignedSixteenSixteen Displacement,
    [StateGraphArgument("CollisionDirection")] HorizontalDirection CollisionDirection)
{
    /// <summary>
    /// The side serves twice: as the direction for the speed calculation and as the recorded
    /// collision direction.
    /// </summary>
    public static SamusHorizontalDisplacement Toward(
        HorizontalDirection side,
        SamusState samus,
        UnsignedSixteenSixteen baseSpeed)
    {
        return new SamusHorizontalDisplacement(
            samus.HorizontalSpeed.CalculateDisplacement(
                side,
                baseSpeed,
                samus.Kinematics.ExtraDisplacement.X),
            side);
    }

    /// <summary>
    /// Any facing other than left resolves to Right.
    /// </summary>
    public static SamusHorizontalDisplacement TowardFacing(
        SamusState samus,
        UnsignedSixteenSixteen baseSpeed)
    {
        return Toward(
            SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
                ? HorizontalDirection.Left
                : HorizontalDirection.Right,
            samus,
            baseSpeed);
    }

    /// <summary>
    /// Example: facing left while accelerating gives Left, and facing left while neither
    /// accelerating nor decelerating gives Right. Facing right gives Right when accelerating and
    /// Left otherwise, which matches the rule in StepRunning.
    /// </summary>
    public static SamusHorizontalDisplacement ForPoseDirection(
        SamusState samus,
        UnsignedSixteenSixteen baseSpeed)
    {
        SamusFacingDirection facing =
            SamusPoseMetadata.ReadFacingDirection(samus);
        bool movingWithFacing =
            samus.HorizontalSpeed.AccelerationMode is
                SamusAccelerationMode.Accelerating or
                SamusAccelerationMode.Decelerating;
        return Toward(
            facing == (movingWithFacing
                ? SamusFacingDirection.Left
                : SamusFacingDirection.Right)
                ? HorizontalDirection.Left
                : HorizontalDirection.Right,
            samus,
            baseSpeed);
    }
}
