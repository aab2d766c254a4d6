namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>How far a tail link turns between two frames, in the game's 256th-of-a-turn steps.</summary>
public readonly partial record struct RidleyTailTurn : IComparable<RidleyTailTurn>, IStateGraphNode
{
    private RidleyTailTurn(int steps)
    {
        // Negative step counts throw, so every turn, sums included, stays at zero or above.
        this.Steps = Ensure.AtLeastZero(steps, nameof(steps));
    }

    /// <summary>The number of steps it turns each frame.</summary>
    public int Steps { get; }

    /// <summary>Turning not at all, which is how the tail rests and how a whip's damage holds.</summary>
    public static RidleyTailTurn None { get; } = default;

    /// <summary>How far a link turns this frame, that many 256ths of a turn.</summary>
    public static RidleyTailTurn OfSteps(int steps) => new(steps);

    /// <summary>
    /// The sum is checked so an overflow throws rather than wrapping. It is not reduced modulo 256:
    /// 200 steps plus 100 steps gives 300.
    /// </summary>
    public static RidleyTailTurn operator +(RidleyTailTurn left, RidleyTailTurn right) =>
        new(checked(left.Steps + right.Steps));

    public static bool operator <(RidleyTailTurn left, RidleyTailTurn right) => left.CompareTo(right) < 0;

    public static bool operator >(RidleyTailTurn left, RidleyTailTurn right) => left.CompareTo(right) > 0;

    public int CompareTo(RidleyTailTurn other) => Steps.CompareTo(other.Steps);

    /// <summary>
    /// For example, 8 steps prints "8/256 turn".
    /// </summary>
    public override string ToString() => $"{Steps}/256 turn";
}
