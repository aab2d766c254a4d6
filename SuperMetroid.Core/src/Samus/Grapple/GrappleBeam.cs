using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// One authored component of the launch velocity transferred to a grapple
/// block, expressed as its applied signed velocity ($0AB2,$0AB4) and
/// fractional remainder ($0AB6,$0AB8).
/// </summary>
/// <param name="Velocity">
/// The signed applied component (bytes 2-3 and 4-5 of the state-$1B $A615
/// record).
/// </param>
/// <param name="Angle">
/// The fractional component (bytes 6-7 and 8-9). bank_82.asm names the pair
/// angle_sines and angle_cosines, but it stores only this remainder; the
/// registered collision math then derives its own nine-angle relationship.
/// </param>
/// <remarks>
/// <para>
/// References: bank_84.asm block_init_grapple_vertically,
/// block_init_grapple_horizontally, and block_init_grapple_diagonally $B946-
/// $B9AC; types_variables.inc6502 lines 1148-1160 and 1173-1174.
/// </para>
/// </remarks>
internal readonly partial record struct GrappleLaunchDefinition(
    PixelVelocity<RoomPixels> Velocity,
    RotationAngle Angle);

/// <summary>
/// Result of advancing the normal grapple mode for one frame.
/// </summary>
public readonly partial record struct GrappleMovementResult(
    GrapplePhase Phase,
    bool Fired = false,
    bool OwnsMovement = true,
    bool WallJumpStarted = false,
    Position16<RoomPixels>? CameraPrevious = null,
    SamusPoseId? PendingDropPose = null,
    GrapplePendingConnection? PendingConnection = null,
    SamusPoseId? PendingReleasePose = null);
