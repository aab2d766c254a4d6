/*
 * Holds one complete set of Draygon animation frame identifiers for a single horizontal facing,
 * covering the arms, the limp arm's claw, the body's jaw and the eye, with the facing stored
 * alongside them. The two static instances, Left and Right, fill the same slots with the matching
 * left-facing or right-facing frames. Code holding either instance can read a pose by its member
 * name without testing the direction, because the member names are the same for both sides.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial record DraygonFacingPoses(
    HorizontalDirection Facing,
    EnemyFrameId ArmsForward,
    EnemyFrameId ArmsLowering,
    EnemyFrameId ArmsDown,
    EnemyFrameId ArmsDownStretched,
    EnemyFrameId ArmsRaising,
    EnemyFrameId ArmsReaching,
    EnemyFrameId ArmsSpreadWide,
    EnemyFrameId ArmsClosing,
    EnemyFrameId ArmsGathering,
    EnemyFrameId ArmsTucked,
    EnemyFrameId LimpArmClawRaised,
    EnemyFrameId LimpArmClawDropping,
    EnemyFrameId LimpArmClawDropped,
    EnemyFrameId LimpArmClawCurled,
    EnemyFrameId BodyJawShut,
    EnemyFrameId BodyJawParting,
    EnemyFrameId BodyJawOpen,
    EnemyFrameId BodyJawWide,
    EnemyFrameId EyeShut,
    EnemyFrameId EyeOpening,
    EnemyFrameId EyeHalfOpen,
    EnemyFrameId EyeOpen,
    EnemyFrameId EyeNarrowing,
    EnemyFrameId EyeClosing,
    EnemyFrameId EyeBloodshot,
    EnemyFrameId EyeWide)
{
    /// <summary>
    /// The arguments are positional and all but the first share the EnemyFrameId type, so swapping
    /// two of them still compiles but shows the wrong frame. Their order must follow the record's
    /// parameter list exactly. The getter-only property is initialised once, so every access
    /// returns the same instance.
    /// </summary>
    internal static DraygonFacingPoses Left { get; } = new(
        HorizontalDirection.Left,
        EnemyFrameId.DraygonArmsFacingLeftForward,
        EnemyFrameId.DraygonArmsFacingLeftLowering,
        EnemyFrameId.DraygonArmsFacingLeftDown,
        EnemyFrameId.DraygonArmsFacingLeftDownStretched,
        EnemyFrameId.DraygonArmsFacingLeftRaising,
        EnemyFrameId.DraygonArmsFacingLeftReaching,
        EnemyFrameId.DraygonArmsFacingLeftSpreadWide,
        EnemyFrameId.DraygonArmsFacingLeftClosing,
        EnemyFrameId.DraygonArmsFacingLeftGathering,
        EnemyFrameId.DraygonArmsFacingLeftTucked,
        EnemyFrameId.DraygonLimpArmFacingLeftClawRaised,
        EnemyFrameId.DraygonLimpArmFacingLeftClawDropping,
        EnemyFrameId.DraygonLimpArmFacingLeftClawDropped,
        EnemyFrameId.DraygonLimpArmFacingLeftClawCurled,
        EnemyFrameId.DraygonBodyFacingLeftJawShut,
        EnemyFrameId.DraygonBodyFacingLeftJawParting,
        EnemyFrameId.DraygonBodyFacingLeftJawOpen,
        EnemyFrameId.DraygonBodyFacingLeftJawWide,
        EnemyFrameId.DraygonEyeFacingLeftShut,
        EnemyFrameId.DraygonEyeFacingLeftOpening,
        EnemyFrameId.DraygonEyeFacingLeftHalfOpen,
        EnemyFrameId.DraygonEyeFacingLeftOpen,
        EnemyFrameId.DraygonEyeFacingLeftNarrowing,
        EnemyFrameId.DraygonEyeFacingLeftClosing,
        EnemyFrameId.DraygonEyeFacingLeftBloodshot,
        EnemyFrameId.DraygonEyeFacingLeftWide);

    /// <summary>
    /// Mirrors Left slot for slot, so the same member gives the matching frame for the other side:
    /// ArmsTucked here yields DraygonArmsFacingRightTucked, where Left yields
    /// DraygonArmsFacingLeftTucked. Adding a pose means adding a parameter to the record and an
    /// argument in both instances, in the same position.
    /// </summary>
    internal static DraygonFacingPoses Right { get; } = new(
        HorizontalDirection.Right,
        EnemyFrameId.DraygonArmsFacingRightForward,
        EnemyFrameId.DraygonArmsFacingRightLowering,
        EnemyFrameId.DraygonArmsFacingRightDown,
        EnemyFrameId.DraygonArmsFacingRightDownStretched,
        EnemyFrameId.DraygonArmsFacingRightRaising,
        EnemyFrameId.DraygonArmsFacingRightReaching,
        EnemyFrameId.DraygonArmsFacingRightSpreadWide,
        EnemyFrameId.DraygonArmsFacingRightClosing,
        EnemyFrameId.DraygonArmsFacingRightGathering,
        EnemyFrameId.DraygonArmsFacingRightTucked,
        EnemyFrameId.DraygonLimpArmFacingRightClawRaised,
        EnemyFrameId.DraygonLimpArmFacingRightClawDropping,
        EnemyFrameId.DraygonLimpArmFacingRightClawDropped,
        EnemyFrameId.DraygonLimpArmFacingRightClawCurled,
        EnemyFrameId.DraygonBodyFacingRightJawShut,
        EnemyFrameId.DraygonBodyFacingRightJawParting,
        EnemyFrameId.DraygonBodyFacingRightJawOpen,
        EnemyFrameId.DraygonBodyFacingRightJawWide,
        EnemyFrameId.DraygonEyeFacingRightShut,
        EnemyFrameId.DraygonEyeFacingRightOpening,
        EnemyFrameId.DraygonEyeFacingRightHalfOpen,
        EnemyFrameId.DraygonEyeFacingRightOpen,
        EnemyFrameId.DraygonEyeFacingRightNarrowing,
        EnemyFrameId.DraygonEyeFacingRightClosing,
        EnemyFrameId.DraygonEyeFacingRightBloodshot,
        EnemyFrameId.DraygonEyeFacingRightWide);
}
