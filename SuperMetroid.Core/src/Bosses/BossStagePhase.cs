using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Bosses;

/// <summary>
/// A boss's stage and phase as matched values: a stage alone, or a
/// stage with the phase the boss is in at that stage.
/// </summary>
///
/// <typeparam name="TStage">The boss's stage enum.</typeparam>
internal abstract partial record BossStagePhase<[StateGraphArgument]TStage>([StateGraphArgument, StateGraph] TStage Stage)
    where TStage : struct, Enum
{
    /// <summary>
    /// A boss whose stage has no phases of its own.
    /// </summary>
    /// 
    /// <param name="Stage">The boss's stage.</param>
    internal sealed partial record Phaseless(TStage Stage) : BossStagePhase<TStage>(Stage);

    /// <summary>
    /// A boss with more than one phase: a designation kept apart from
    /// the stage it belongs to by its type alone, not by a flag inside
    /// one shape.
    /// </summary>
    /// 
    /// <typeparam name="TPhase">The boss's phase enum.</typeparam>
    /// 
    /// <param name="Stage">The boss's stage.</param>
    /// <param name="Phase">The phase the boss is in at that stage.</param>
    internal sealed partial record Of<[StateGraphArgument] TPhase>(
        TStage Stage,
        [StateGraphArgument, StateGraph] TPhase Phase) :
        BossStagePhase<TStage>(Stage)
        where TPhase : struct, Enum;
}
