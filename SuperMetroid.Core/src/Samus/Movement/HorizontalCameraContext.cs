/*
 * Holds the Samus state that horizontal camera handling reads: knockback, movement type, turning,
 * facing and camera distance. The public constructor reduces the acceleration mode and facing
 * enums to two booleans, then the internal constructor stores them. As a record struct, equality
 * compares only the stored values, so two contexts built from different non-turning modes compare
 * equal.
 */
#nullable enable
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct HorizontalCameraContext : IStateGraphNode
{
    /// <summary>
    /// Takes the already reduced booleans directly; the public overload forwards here.
    /// </summary>
    internal HorizontalCameraContext(
        bool knockedBack,
        SamusMovementType movementType,
        bool turningAgainstMomentum,
        bool facesLeft,
        CameraDistanceMode cameraDistance)
    {
        KnockedBack = knockedBack;
        MovementType = movementType;
        TurningAgainstMomentum = turningAgainstMomentum;
        FacesLeft = facesLeft;
        CameraDistance = cameraDistance;
    }

    public bool KnockedBack { get; init; }
    public SamusMovementType MovementType { get; init; }
    public bool TurningAgainstMomentum { get; init; }
    public bool FacesLeft { get; init; }
    public CameraDistanceMode CameraDistance { get; init; }

    /// <summary>
    /// Example: Turning with Facing Left gives TurningAgainstMomentum and FacesLeft both true, and
    /// any other acceleration mode or facing gives false.
    /// </summary>
    public HorizontalCameraContext(
        bool KnockedBack,
        SamusMovementType MovementType,
        SamusAccelerationMode XAccelerationMode,
        SamusFacingDirection Facing,
        CameraDistanceMode CameraDistance)
        : this(
            knockedBack: KnockedBack,
            movementType: MovementType,
            turningAgainstMomentum: XAccelerationMode == SamusAccelerationMode.Turning,
            facesLeft: Facing == SamusFacingDirection.Left,
            cameraDistance: CameraDistance)
    {
    }
}
