using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Immutable constants used by Samus' grapple beam systems, grouped by concern.
/// </summary>
public static partial class GrappleBeamDefinitions {
    /// <summary>
    /// Items whose selected beam changes the grapple palette.
    /// </summary>
    public static class BeamShades {
        /// <summary>
        /// Beam combination selected for the grapple's firing shade.
        /// </summary>
        public const SamusBeamCombination FiringSelection = SamusBeamCombination.Ice;
    }

    /// <summary>
    /// Sound requests played when the grapple beam fires, attaches or stops.
    /// </summary>
    public static class Sounds {
        /// <summary>
        /// Sound requested before firing when the previous grapple stop should restart.
        /// </summary>
        public static readonly SoundRequest RestartStop = new(SamusSound.GrappleEnd, SoundRequestPriority.Normal);

        /// <summary>
        /// Sound requested when the grapple starts firing.
        /// </summary>
        public static readonly SoundRequest Fire = new(SamusSound.GrappleStart, SoundRequestPriority.WhenIdle);

        /// <summary>
        /// Sound requested when an extended grapple latches onto a block.
        /// </summary>
        public static readonly SoundRequest Attach = new(SamusSound.Grappling, SoundRequestPriority.Normal);

        /// <summary>
        /// Sound requested when the grapple beam stops.
        /// </summary>
        public static readonly SoundRequest Stop = new(SamusSound.GrappleEnd, SoundRequestPriority.Essential);
    }

    /// <summary>
    /// Angular motion and helper-metric constants from <c>PHYSICS_INIT</c>,
    /// <c>PHYSICS_SWINGING</c>, <c>EXECUTE_PHYSICS</c>, and release helpers.
    /// </summary>
    public static class Physics {
        /// <summary>
        /// Gravity is 3/32 of a step, twice the 3/64 directional input.
        /// </summary>
        public static readonly AngularSpeed GravityMagnitude = AngularSpeed.FromStepFraction(3, 32);
        public static readonly AngularSpeed DirectionInputMagnitude = AngularSpeed.FromStepFraction(3, 64);
        /// <summary>
        /// At 5/256 of a step, this is the smallest angular amount in this class.
        /// </summary>
        public static readonly AngularSpeed VelocityCorrectionMagnitude = AngularSpeed.FromStepFraction(5, 256);
        /// <summary>
        /// The 4.5-step limit sits above the 3-step jump impulse.
        /// </summary>
        public static readonly AngularSpeed MaximumAngularVelocity = AngularSpeed.FromStepFraction(9, 2);
        public static readonly AngularSpeed JumpImpulseMagnitude = AngularSpeed.FromSteps(3);
        public static readonly AngularSpeed JumpImpulseDecay = AngularSpeed.FromStepFraction(3, 128);
        public static readonly AngularSpeed MotionlessPumpKick = AngularSpeed.FromSteps(1);
        public static readonly AngularSpeed RestingAngularVelocity = AngularSpeed.FromSteps(1);
        public const int InitialConnectionRetraction = -8;
        public const int FiringExtension = 12;
        /// <summary>
        /// This is 11 below LongestRopeLength.
        /// </summary>
        public const int FiringCancelLength = 128;
        public const int LongestRopeLength = 139;
        /// <summary>
        /// Together with SubmergedSwingParts this forms 5/8; for example, 16 × 5 / 8 = 10.
        /// </summary>
        public const int SubmergedSwingShare = 5;
        public const int SubmergedSwingParts = 8;
        public const int CollisionBounceFrames = 16;
        public const int SubmergedShare = 2;
        public const int UpperQuadrantShare = 4;
        public const int ReleaseLeadSteps = 64;
        public const int ReleaseLeadStepsPerSwingStep = 3;
    }

    /// <summary>
    /// Swing adjustment constants from <c>SWING_CONTROL</c>,
    /// <c>SWING_SPEED_COMPUTE</c>, and <c>SWING_MOVE_BODY</c>.
    /// </summary>
    public static class Swing {
        /// <summary>
        /// The two biases differ by one, so they are not mirror images.
        /// </summary>
        public const int AnchorBiasTowardPositive = 8;
        public const int AnchorBiasTowardNegative = 7;
        /// <summary>
        /// The rope changes by 2 per step, within 8..63; 63 stays one below RopeLengthCap.
        /// </summary>
        public const int RopeLengthStep = 2;
        public const int ShortestRope = 8;
        public const int LongestLetOutRope = 63;
        /// <summary>
        /// This equals Connection.LongRope.
        /// </summary>
        public const int RopeLengthCap = 64;
        /// <summary>
        /// The two probe offsets sum to 64, the rope cap.
        /// </summary>
        public const int ShorteningProbeOffset = 8;
        public const int LengtheningProbeOffset = 56;
        /// <summary>
        /// Six points 8 pixels apart span 48 pixels.
        /// </summary>
        public const int BodyPointSpacing = 8;
        public const int BodyPointCount = 6;
        /// <summary>
        /// This counts two of the six body points.
        /// </summary>
        public const int StoppingPointsNearHand = 2;
    }

    /// <summary>
    /// Enemy/hazard constants from <c>HURT_SAMUS</c> and related shot variables.
    /// </summary>
    public static class Contact {
        public const int HurtInvincibilityFrames = 96;
        public const int HurtKnockbackFrames = 5;
    }

    /// <summary>
    /// Directional wall-stick constants from <c>SAMUS_TOUCH_WALL</c> and
    /// <c>GRAPPLE_CHECK_WJUMP_GRAB_OR_STICK_TIMER</c>.
    /// </summary>
    public static class WallGrab {
        public const int WallJumpWindowFrames = 30;
        public const int WallJumpProbePixels = 16;
    }

    /// <summary>
    /// Block-connection constants from <c>SAMUS_GRAPPLED</c> and
    /// <c>GRAPPLE_STILL_HELPER</c>.
    /// </summary>
    public static class Connection {
        /// <summary>
        /// A long rope of 64 shortened by 24 leaves 40.
        /// </summary>
        public const int LongRope = 64;
        public const int LongRopeShortening = 24;
        public const int StandingDropRadius = 17;
        public const int MostSnapPreviousLag = 12;
    }

    /// <summary>
    /// Firing and animation lifetime constants from recovered shoot routines.
    /// </summary>
    public static class Firing {
        public const int PoseChangeAutoFireFrames = 10;
        public const int DraygonMovingArtOrigin = 6;
    }

    /// <summary>
    /// Separate-part rendering constants from <c>GRAPPLE_DRAW_ROPE</c> and
    /// <c>GRAPPLE_DRAW_HEAD</c>.
    /// </summary>
    public static class Rendering {
        /// <summary>
        /// This matches Swing.BodyPointSpacing.
        /// </summary>
        public const int SegmentSpacing = 8;
        public const int SegmentAnimationDelay = 5;
        /// <summary>
        /// The first segment waits one frame longer than the rest.
        /// </summary>
        public const int FirstSegmentAnimationDelay = 6;
    }
}
