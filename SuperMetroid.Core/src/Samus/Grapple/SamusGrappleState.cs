using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Grapple state: the phase and whether it was submerged for the whole attempt, the
/// anchor point, the selected destination, rope length with its fine-tune delta, fire
/// direction, the delayed auto-fire timer, and the rope-extension velocity and substep.
/// While attached, Samus's angle, angular velocity, input acceleration, rope correction,
/// jump impulse, collision-bounce timer, mirrored angle, and offset from the anchor
/// travel in this state; the flare, endpoint, and rope animations are held here too.
/// </summary>
public sealed partial class SamusGrappleState : IStateGraphNode
{
    /// <summary>
    /// Write these only through RopeLength and RopeLengthDelta so the range checks run. Other parts
    /// of this partial class can reach the fields directly and skip them.
    /// </summary>
    int ropeLength;
    int ropeLengthDelta;

    /// <summary>
    /// Artwork is get-only, so a grapple fired from a different pose needs a new state object.
    /// </summary>
    internal SamusGrappleState(SamusArtworkBinding artwork)
    {
        Artwork = Ensure.NotNull(artwork);
    }

    /// <summary>
    /// Starts ended, so a fresh state has no auto-fire pending. The wall-jump and collision-bounce
    /// timers start the same way.
    /// </summary>
    public UpdateCountdown PoseChangeAutoFireTimer { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// The firing pose this grapple was fired from; the picture for the whole attempt is
    /// drawn in its frame.
    /// </summary>
    internal SamusArtworkBinding Artwork { get; }

    internal ChargeFlarePlay<MainFlareSegment, MainFlarePicture> Flare { get; } = ChargeFlarePlays.MainFlare();

    internal ShowingAnimationPlayer<GrappleEndpointSegment, GrappleEndpointFrame, NoAnimationCue> Endpoint { get; } =
        ShowingAnimationPlayer<GrappleEndpointSegment, GrappleEndpointFrame, NoAnimationCue>.StartShowing(GrappleAnimations.EndpointSegments, GrappleAnimations.Endpoint);

    internal ShowingAnimationPlayer<GrappleRopeSegment, GrappleRopePicture, NoAnimationCue> Rope { get; } =
        ShowingAnimationPlayer<GrappleRopeSegment, GrappleRopePicture, NoAnimationCue>.StartShowing(GrappleAnimations.RopeSegments, GrappleAnimations.Rope, 6);

    public GrapplePhase Phase { get; set; }
    public Position16<RoomPixels> Anchor { get; set; }
    public Position16<RoomPixels> RopeStart { get; set; }
    public Position16<RoomPixels> FlareOrigin { get; set; }

    /// <summary>
    /// The range is 0 to 139 inclusive, so a zero-length rope is a valid value.
    /// </summary>
    public int RopeLength { get => ropeLength; set => ropeLength = Ensure.BetweenInclusive(0, 139, value); }

    /// <summary>
    /// How far the selected destination has been fine-tuned, from -8 to 12.
    /// </summary>
    public int RopeLengthDelta { get => ropeLengthDelta; set => ropeLengthDelta = Ensure.BetweenInclusive(-8, 12, value); }

    public SamusProjectileDirection FireDirection { get; set; }

    /// <summary>
    /// The velocity at which the rope extends.
    /// </summary>
    public PixelVelocity<RoomPixels> ExtensionVelocity { get; set; }

    /// <summary>
    /// The sub-pixel progress of the rope's extension.
    /// </summary>
    public FixedVector<RoomPixels> ExtensionSubstep { get; set; }

    /// <summary>
    /// Samus's body point's offset from its homing hand.
    /// </summary>
    public Offset16<RoomPixels> OriginOffset { get; set; }

    /// <summary>
    /// The flare origin's offset from the hand it homes.
    /// </summary>
    public Offset16<RoomPixels> FlareOffset { get; set; }

    /// <summary>
    /// The endpoint's offset from Samus's body point.
    /// </summary>
    public FixedVector<RoomPixels> EndpointOffset { get; set; }

    /// <summary>
    /// The swing's angle; the rope's tip position comes off this angle and the length.
    /// </summary>
    public RotationAngle Angle { get; set; }

    public RotationAngle MirroredAngle { get; set; }

    /// <summary>
    /// The swing's angular velocity.
    /// </summary>
    public AngularSpeed AngularVelocity
    {
        get;
        // Assigning a speed beyond the maximum throws rather than saturating, and the old value is
        // kept.
        set => field = NoFasterThan(GrappleBeamDefinitions.Physics.MaximumAngularVelocity, value);
    }

    /// <summary>
    /// Each angular term below has its own symmetric bound from the physics definitions. Exceeding
    /// it throws, the same way as AngularVelocity.
    /// </summary>
    public AngularSpeed DirectionInputAcceleration
    {
        get;
        set => field = NoFasterThan(GrappleBeamDefinitions.Physics.DirectionInputMagnitude, value);
    }

    public AngularSpeed GravityAcceleration
    {
        get;
        set => field = NoFasterThan(GrappleBeamDefinitions.Physics.GravityMagnitude, value);
    }

    public AngularSpeed VelocityCorrection
    {
        get;
        set => field = NoFasterThan(GrappleBeamDefinitions.Physics.VelocityCorrectionMagnitude, value);
    }

    public AngularSpeed JumpImpulse
    {
        get;
        set => field = NoFasterThan(GrappleBeamDefinitions.Physics.JumpImpulseMagnitude, value);
    }

    /// <summary>
    /// Both bounds are inclusive, so exactly -most and most are accepted. Anything outside throws
    /// instead of being clamped, so callers must limit a value themselves before assigning it.
    /// </summary>
    static AngularSpeed NoFasterThan(AngularSpeed most, AngularSpeed value)
    {
        if (!(value >= -most && value <= most))
            throw new ArgumentOutOfRangeException(nameof(value), value, $"The swing's angular terms turn no faster than {most} either way.");
        return value;
    }

    /// <summary>
    /// Ticks until bouncing back off a wall stops settling the rope's length.
    /// </summary>
    public UpdateCountdown CollisionBounceTimer { get; set; } = UpdateCountdown.Ended();

    public UpdateCountdown WallJumpTimer { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Whether the grapple has been under water for the whole attempt.
    /// </summary>
    public bool Submerged { get; set; }

    /// <summary>
    /// Whether fire has been released while the swing keeps moving.
    /// </summary>
    public bool ReleasedMovementActive { get; set; }

    /// <summary>
    /// The anchor's kind as validated at attach; null while not attached.
    /// </summary>
    public GrappleAnchorKind? ValidatedAnchor { get; set; }

    /// <summary>
    /// Whether the grapple has pulled Samus close enough to its anchor that he rests there.
    /// </summary>
    public bool RestsCloseToHand
    {
        get;
        private set => field = value;
    }

    /// <summary>
    /// How the camera follows the swing.
    /// </summary>
    public GrappleCameraScroll CameraScroll { get; private set; }

    /// <summary>
    /// RestsCloseToHand has a private setter and changes only through this method and SwingFreely.
    /// A new state starts with it false.
    /// </summary>
    internal void RestCloseToHand()
    {
        RestsCloseToHand = true;
    }

    internal void SwingFreely()
    {
        RestsCloseToHand = false;
    }

    /// <summary>
    /// CameraScroll changes only here and in ScrollCameraOrdinarily. Until one of them runs, it
    /// holds the enum's default value.
    /// </summary>
    internal void FollowSwing(GrappleCameraScroll scroll)
    {
        CameraScroll = scroll;
    }

    internal void ScrollCameraOrdinarily()
    {
        CameraScroll = GrappleCameraScroll.Ordinary;
    }

    public GrappleFlareStage FlareStage { get; set; }
}
