namespace SuperMetroid.Core;

/// <summary>
/// A recurring sequence of steps: <see cref="Steps"/> steps lasting
/// <see cref="CountsPerStep"/> counts each, starting over after the
/// last.
/// </summary>
public readonly partial record struct UpdateCycle : IStateGraphNode {

    public UpdateCycle(int steps, int countsPerStep) {
        ArgumentOutOfRangeException.ThrowIfLessThan(steps, 2, nameof(steps));
        ArgumentOutOfRangeException.ThrowIfLessThan(countsPerStep, 1, nameof(countsPerStep));
        Steps = steps;
        CountsPerStep = countsPerStep;
    }

    public int Steps { get; }
    public int CountsPerStep { get; }

    /// <summary>The step a cycle that has counted <paramref name="count"/> counts in.</summary>
    public int StepAt(int count) {
        int period = Steps * CountsPerStep;
        // Adding period after the first remainder keeps negative counts in range. With 3 steps of
        // 4 counts, count -1 gives 11, which is step 2.
        return ((count % period) + period) % period / CountsPerStep;
    }
}
