/*
 * Represents a tail angle as an unbounded signed count of 256ths of a turn from straight down,
 * with counterclockwise positive. The turn, mirror and whole-turn helpers each return a new value.
 * Ordering compares the raw count, so two angles a full turn apart compare unequal even though
 * Direction is built from that same count through TrigonometryAngle.Wrapped.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public readonly partial record struct RidleyTailAngle : IComparable<RidleyTailAngle>, IStateGraphNode
{
    private readonly int _stepsFromStraightDown;

    private RidleyTailAngle(int stepsFromStraightDown) => _stepsFromStraightDown = stepsFromStraightDown;

    internal int StepsFromStraightDown => _stepsFromStraightDown;

    /// <summary>
    /// The default struct holds 0 steps, so StraightDown needs no stored instance.
    /// </summary>
    public static RidleyTailAngle StraightDown => default;
    public TrigonometryAngle Direction => TrigonometryAngle.Wrapped(StepsFromStraightDown);

    public RidleyTailAngle TurnedCounterclockwise(int steps) => new(StepsFromStraightDown + steps);
    public RidleyTailAngle TurnedCounterclockwise(TrigonometryAngle direction) => TurnedCounterclockwise(direction.ToAngle().Sector(256));
    public RidleyTailAngle TurnedCounterclockwise(RidleyTailTurn turn) => TurnedCounterclockwise(turn.Steps);
    public RidleyTailAngle TurnedClockwise(int steps) => new(StepsFromStraightDown - steps);
    public RidleyTailAngle TurnedClockwise(RidleyTailTurn turn) => TurnedClockwise(turn.Steps);
    public RidleyTailAngle Turned(RotationDirection direction, RidleyTailTurn turn) => direction switch
    {
        RotationDirection.Clockwise => TurnedClockwise(turn),
        _ => TurnedCounterclockwise(turn),
    };

    /// <summary>
    /// Clockwise lowers the count, so reaching a bound clockwise means being at or below it: at -20
    /// steps, a bound of -16 is reached clockwise but not counterclockwise.
    /// </summary>
    public bool Reaches(RidleyTailAngle bound, RotationDirection direction) => direction switch
    {
        RotationDirection.Clockwise => this <= bound,
        _ => this >= bound,
    };

    public RidleyTailAngle TurnedByWholeTurns(int turns) => new(StepsFromStraightDown + turns * 256);
    /// <summary>
    /// Negating the count swaps sides, so 16 steps counterclockwise becomes 16 steps clockwise.
    /// </summary>
    public RidleyTailAngle Mirrored() => new(-StepsFromStraightDown);

    public static bool operator < (RidleyTailAngle left, RidleyTailAngle right) => left.CompareTo(right) < 0;
    public static bool operator > (RidleyTailAngle left, RidleyTailAngle right) => left.CompareTo(right) > 0;
    public static bool operator <=(RidleyTailAngle left, RidleyTailAngle right) => left.CompareTo(right) <= 0;
    public static bool operator >=(RidleyTailAngle left, RidleyTailAngle right) => left.CompareTo(right) >= 0;

    public int CompareTo(RidleyTailAngle other) => StepsFromStraightDown.CompareTo(other.StepsFromStraightDown);

    public override string ToString() => $"{StepsFromStraightDown}/256 turn from straight down";
}
