using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// WHY: each glass tier is its own sealed state -- HOW: one record per phase, with the bursting phase
// carrying its burst stage, plus the snap and terminal states. The phase closes (IStateGraphNode) so the
// visitor reaches the stage the bursting phase carries.
internal abstract partial record MotherBrainGlassPhase : IStateGraphNode
{
    /// <summary>
    /// Private so only the nested records can derive from this type, which keeps the phases fixed
    /// at these five and stops other code from adding one.
    /// </summary>
    private MotherBrainGlassPhase()
    {
    }

    internal sealed partial record Starting : MotherBrainGlassPhase;

    internal sealed partial record Holding : MotherBrainGlassPhase;

    internal sealed partial record Bursting(MotherBrainGlassStage.Bursts Stage) : MotherBrainGlassPhase;

    internal sealed partial record Shattering : MotherBrainGlassPhase;

    internal sealed partial record Resolved : MotherBrainGlassPhase;
}
