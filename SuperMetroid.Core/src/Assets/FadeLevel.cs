/*
 * Stores a fade's progress as a step out of a checked total, and prints the arithmetic only when
 * it isn't proportional.
 */
namespace SuperMetroid.Core.Assets;

public readonly partial record struct FadeLevel : IStateGraphNode
{
    public FadeLevel(int step, int steps)
    {
        Arithmetic = FadeArithmetic.Proportional;
        Steps = Ensure.BetweenInclusive(1, int.MaxValue, steps, nameof(steps));
        // Steps is assigned first because step is bounded by it: with 4 steps, any step from 0 to
        // 4 passes.
        Step = Ensure.BetweenInclusive(0, Steps, step, nameof(step));
    }
    
    #region Properties

    public int Step { get; }
    public int Steps { get; }
    public FadeArithmetic Arithmetic { get; init; }

    public bool IsComplete => Step == Steps;

    #endregion

    #region Methods

    public override string ToString() => Arithmetic switch
    {
        FadeArithmetic.Proportional => $"{Step}/{Steps}",
        _ => $"{Step}/{Steps} {Arithmetic}"
    };

    #endregion
}
