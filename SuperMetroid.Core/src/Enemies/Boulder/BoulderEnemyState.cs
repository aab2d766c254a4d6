using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// Mutable state owned by one Boulder entity instance for its current boxed AI.
/// </summary>
public sealed partial class BoulderEnemyState : IStateGraphNode
{
    QuadraticSpeedCurvePlace travelCurvePlace;
    QuadraticSpeedCurvePlace bounceCurvePlace;
    int impactsSoFar;

    internal BoulderEnemyState(BoulderAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<BoulderSegment> Playback { get; set; }

    /// <summary>
    /// Gets the current behavior action.
    /// </summary>
    public BoulderAction Action { get; internal set; }

    /// <summary>
    /// Gets or sets how far along the travel speed curve the Boulder rides.
    /// </summary>
    public QuadraticSpeedCurvePlace TravelCurvePlace
    {
        get => travelCurvePlace;
        // Values outside the curve's start through MaximumBouncingSpeed throw rather than clamp,
        // so the field keeps its old value on failure.
        internal set => travelCurvePlace = InRange(value, BoulderMotionDefinitions.MaximumBouncingSpeed);
    }

    /// <summary>
    /// Gets or sets the curve mark read for the upward vault of the next bounce.
    /// </summary>
    public QuadraticSpeedCurvePlace BounceCurvePlace
    {
        get => bounceCurvePlace;
        // The upper bound is LargestBounceSpeed, which lies past the curve's last mark, so this
        // range is wider than the travel place's.
        internal set => bounceCurvePlace = InRange(value, BoulderMotionDefinitions.LargestBounceSpeed);
    }

    static QuadraticSpeedCurvePlace InRange(
        QuadraticSpeedCurvePlace value,
        QuadraticSpeedCurvePlace largest)
    {
        // Both ends are inclusive: the start and the given largest place are accepted.
        if (value < QuadraticSpeedCurvePlace.Start || value > largest)
        {
            throw new ArgumentOutOfRangeException(
                nameof(value),
                value,
                $"A Boulder's place on the speed curve lies from the curve's start through {largest}.");
        }

        return value;
    }

    /// <summary>
    /// Gets or sets how many impacts the boulder has made so far.
    /// </summary>
    public int ImpactsSoFar
    {
        get => impactsSoFar;
        // Impacts range from 0 through BoulderBounces.ImpactCount inclusive; other values are
        // rejected when set.
        internal set => impactsSoFar = Ensure.BetweenInclusive(
            0,
            BoulderBounces.ImpactCount,
            value);
    }

    /// <summary>
    /// Gets or sets the vertical compensation applied to the boulder.
    /// </summary>
    public int VerticalCompensation { get; internal set; }

    /// <summary>
    /// Gets or sets the boulder's top earlier this frame, before its own
    /// motion.
    /// </summary>
    public FixedCoordinate PreviousY { get; internal set; }

    /// <summary>
    /// Gets or sets the row the boulder keeps while it rests.
    /// </summary>
    public int RestingY { get; internal set; }
}
