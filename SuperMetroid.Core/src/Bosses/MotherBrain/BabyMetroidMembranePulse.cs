namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>One position on the membrane's pulse cycle of
/// <see cref="PulsePhases"/> steps.</summary>
public readonly partial record struct BabyMetroidMembranePulse : IStateGraphNode
{
    /// <summary>
    /// CryPhase must stay below this count, or it never appears in All and the cry cue never fires.
    /// </summary>
    private const int PulsePhases = 8;

    /// <summary>
    /// Private so that only steps built here, from 0 to 7, can exist.
    /// </summary>
    private BabyMetroidMembranePulse(int step) => Step = step;

    public int Step { get; }

    /// <summary>Where the cycle starts.</summary>
    public static BabyMetroidMembranePulse First { get; } = new(0);

    /// <summary>The step on which the membrane's cry cue fires.</summary>
    public static BabyMetroidMembranePulse CryPhase { get; } = new(5);

    /// <summary>Every reachable step, in cycle order.</summary>
    public static IReadOnlyList<BabyMetroidMembranePulse> All { get; } =
        [.. Enumerable.Range(0, PulsePhases).Select(step => new BabyMetroidMembranePulse(step))];
}
