/*
 * Holds the tuning constants for Oum motion: pixel reaches, a cooldown, bounce counts and curve
 * places.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal static partial class OumMotionDefinitions
{
    internal const int ShoveDistance = 4;
    internal const int PushingReachX = 24;
    internal const int PushingReachY = 32;
    internal const int AttackReach = 32;
    internal const int InitialAttackCooldown = 129;

    /// <summary>
    /// Stored as fixed-point whole pixels, unlike the plain integer reaches above.
    /// </summary>
    internal static readonly SignedSixteenSixteen PushReach = SignedSixteenSixteen.FromWholePixels(16);

    internal const int SettlingBounces = 3;
    /// <summary>
    /// The only curve place here built from a mark fraction; the others use whole marks.
    /// </summary>
    internal static QuadraticSpeedCurvePlace BounceAcceleration { get; } =
        QuadraticSpeedCurvePlace.FromMarkFraction(3, 2);
    internal static QuadraticSpeedCurvePlace FastestFallPlace { get; } =
        QuadraticSpeedCurvePlace.FromMarks(64);
    internal static QuadraticSpeedCurvePlace ImpactCurveLoss { get; } =
        QuadraticSpeedCurvePlace.FromMarks(16);

    /// <summary>
    /// Rolling speed and floor probe distance are both one whole pixel.
    /// </summary>
    internal static SignedSixteenSixteen RollSpeed { get; } = SignedSixteenSixteen.FromWholePixels(1);
    internal static SignedSixteenSixteen FloorProbe { get; } = SignedSixteenSixteen.FromWholePixels(1);
}
