/*
 * Defines the cues a Ki Hunter enemy can emit and its fixed motion tuning values. KiHunterCue is a
 * closed union of two cases: Spit carries a horizontal direction, and Signal carries a kind.
 * Callers branch on a cue through Match by passing a KiHunterCueCases record, which holds one
 * function per case, plus a context value. KiHunterMotionDefinitions stores gravity, speeds,
 * angles, distances and waits in fixed-point and angle types, and computes a few derived values
 * once from other members of the same class.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.KiHunters;

[StateGraph(typeof(KiHunterCue.Spit), typeof(KiHunterCue.Signal))]
internal abstract partial record KiHunterCue
{
    /// <summary>
    /// The private constructor means only the nested records can derive from KiHunterCue, so the
    /// two functions in KiHunterCueCases cover every cue.
    /// </summary>
    private KiHunterCue() { }

    internal sealed partial record Spit(HorizontalDirection Direction) : KiHunterCue
    {
        /// <summary>
        /// Ensure.NotNull checks cases first, then only the Spit function runs, receiving this
        /// record and the context unchanged.
        /// </summary>
        internal override TResult Match<TContext, TResult>(KiHunterCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Spit(this, context);
    }

    internal sealed partial record Signal(KiHunterCueKind Kind) : KiHunterCue
    {
        internal override TResult Match<TContext, TResult>(KiHunterCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }

    /// <summary>
    /// Adding a cue case also needs a matching function field in KiHunterCueCases and an override
    /// that calls it.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(KiHunterCueCases<TContext, TResult> cases, TContext context);
}

internal sealed partial record KiHunterCueCases<TContext, TResult>(
    Func<KiHunterCue.Spit, TContext, TResult> Spit,
    Func<KiHunterCue.Signal, TContext, TResult> Signal);

public static partial class KiHunterMotionDefinitions
{
    /// <summary>
    /// This is seven eighths of a pixel, held in 16.16 fixed point.
    /// </summary>
    public static SignedSixteenSixteen Gravity { get; } = SignedSixteenSixteen.FromPixelFraction(7, 8);

    public static SignedSixteenSixteen PatrolClimbSpeed { get; } = SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>
    /// This value is negative, opposite in sign to Gravity.
    /// </summary>
    public static SignedSixteenSixteen LandedVerticalVelocity { get; } = SignedSixteenSixteen.FromWholePixels(-4);

    public static SignedSixteenSixteen WinglessFallStartVelocity { get; } = SignedSixteenSixteen.FromWholePixels(1);

    public static SignedSixteenSixteen SwoopRecoveryVerticalVelocity { get; } = SignedSixteenSixteen.FromWholePixels(-1);

    public static SignedSixteenSixteen HopReboundSpeed { get; } = SignedSixteenSixteen.FromWholePixels(1);

    public static SignedEightEight AcidHorizontalSpeed { get; } = SignedEightEight.FromPixels(3);

    public static SignedEightEight AcidGravity { get; } = SignedEightEight.FromPixelFraction(1, 16);

    public static SignedEightEight AcidFastestFall { get; } = SignedEightEight.FromPixels(2);

    public const int SwoopTriggerDistance = 96;
    public const int SwoopLeastDepth = 32;
    public const HorizontalDirection PatrolStartHeading = HorizontalDirection.Left;
    public const int PatrolSpeed = 1;
    public const int PatrolRise = 16;
    public const int PatrolDepth = 32;
    public const int GroundJumpHorizontalSpeed = 2;
    public const int GroundJumpUpwardSpeed = 8;
    public const int AcidSpitReach = 22;
    public const int AcidSpitHeight = 16;
    public const int AcidLaunchShift = 19;
    public const int LandingWait = 12;
    public const int SpitWait = 24;
    public const int SpitRange = 96;
    public const int DetachedWingRadius = 48;

    internal static QuadraticSpeedCurvePlace SlowestDetachedWingPlace { get; } = QuadraticSpeedCurvePlace.FromMarks(1);

    internal static readonly RandomSampleField GroundJumpSpeedTakenOff = RandomSampleField.OneOf(GroundJumpHorizontalSpeed);

    /// <summary>
    /// This is one eighth of a step. Starting from zero, it takes 2 ÷ (1/8) = 16 accelerations to
    /// reach SwoopMaximumAngularVelocity.
    /// </summary>
    public static AngularSpeed SwoopAcceleration { get; } = AngularSpeed.FromSteps(1).DividedBy(8);

    public static AngularSpeed SwoopMaximumAngularVelocity { get; } = AngularSpeed.FromSteps(2);

    public static RotationAngle RightSwoopStartAngle { get; } = RotationAngle.HalfTurn;

    /// <summary>
    /// This is minus one step, wrapped into range, while the right swoop starts at a half turn.
    /// </summary>
    public static RotationAngle LeftSwoopStartAngle { get; } = RotationAngle.WrappedSteps(-1);

    public static RotationAngle RightSwoopAnimationChangeAngle { get; } =
        RotationAngle.HalfTurn.TurnedBySteps(16);

    /// <summary>
    /// Each swoop's animation change angle lies 16 steps from its base: 16 past the half turn on
    /// the right and 16 below zero on the left.
    /// </summary>
    public static RotationAngle LeftSwoopAnimationChangeAngle { get; } = RotationAngle.WrappedSteps(-16);

    public static RotationAngle DetachedOrbitStartAngle { get; } = RotationAngle.WrappedSteps(-32);

    public static RotationAngle FallingArcStartAngle { get; } = RotationAngle.WrappedSteps(-96);

    /// <summary>
    /// Static initializers run in textual order, so the start angle must stay declared above this
    /// offset. The radius is a constant, so its position does not matter.
    /// </summary>
    public static Offset16<RoomPixels> DetachedOrbitOffset { get; } =
        EnemyMath.CircleOffset(DetachedOrbitStartAngle.ToTrigonometryAngle(), DetachedWingRadius);

    public static Offset16<RoomPixels> FallingArcOffset { get; } =
        EnemyMath.CircleOffset(FallingArcStartAngle.ToTrigonometryAngle(), DetachedWingRadius);

    internal static QuadraticCurveClimb DetachedWingClimb { get; } =
        new QuadraticCurveClimb(SignedSixteenSixteen.FromWholePixels(32), QuadraticSpeedCurvePlace.FromMarkFraction(3, 2));
}
