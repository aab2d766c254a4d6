namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A room's stages in their done-count order: a stage's number is how many stages came before it.
/// </summary>
public sealed partial class SuitPickupStageOrder<TStage> : IStateGraphNode
{
    private readonly IReadOnlyList<TStage> _stages;

    /// <summary>The room's stages in order; every one named once.</summary>
    /// <param name="stages">The stages from first to last.</param>
    public SuitPickupStageOrder(IReadOnlyList<TStage> stages)
    {
        Ensure.NotNull(stages);
        // An empty order, or one naming a stage twice, is rejected. With a repeat, Number would
        // only find the first place, and two places would share one stage.
        if (stages.Count == 0 || stages.Distinct().Count() != stages.Count)
        {
            throw new ArgumentException("The suit pickup's stage order names every stage once.", nameof(stages));
        }

        _stages = stages;
    }

    /// <summary>The stage's number: the stages before it.</summary>
    /// <param name="stage">A stage the order names.</param>
    public int Number(TStage stage)
    {
        for (int index = 0; index < _stages.Count; index++)
        {
            // The same default equality that Distinct used above, so each named stage matches
            // exactly one place. This is a linear scan over the order.
            if (EqualityComparer<TStage>.Default.Equals(_stages[index], stage))
            {
                return index;
            }
        }

        throw new ArgumentOutOfRangeException(nameof(stage), stage, "The suit pickup's stage order does not name this stage.");
    }
}
