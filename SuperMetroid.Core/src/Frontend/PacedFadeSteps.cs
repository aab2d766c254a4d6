/*
 * Paces a fade as a fixed number of discrete steps, spacing them with an update countdown. The
 * first step waits firstStepUpdate updates and later steps wait updatesPerStep. Advance is meant
 * to be called once per update, and AdvanceTakingStep also reports whether that update took a
 * step. Taken only counts up and stops at Steps. State-graph writing and the reader constructor
 * move all four values in the same order.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Frontend;

/// <summary>Mutable count of paced display fade steps.</summary>
internal sealed partial class PacedFadeSteps : IStateGraphNode
{
    /// <summary>
    /// At least 1, enforced by the public constructor.
    /// </summary>
    private readonly int updatesPerStep;
    /// <summary>
    /// Its first length is firstStepUpdate, and after every expiry it restarts with updatesPerStep.
    /// </summary>
    private readonly UpdateCountdown stepWait;

    internal PacedFadeSteps(int steps, int updatesPerStep, int firstStepUpdate)
    {
        // Requiring at least one step means a new instance is never already complete.
        Steps = Ensure.BetweenInclusive(1, int.MaxValue, steps, nameof(steps));
        this.updatesPerStep = Ensure.BetweenInclusive(1, int.MaxValue, updatesPerStep, nameof(updatesPerStep));
        // firstStepUpdate is passed through unchecked, so its valid range is whatever
        // UpdateCountdown.Lasting accepts.
        stepWait = UpdateCountdown.Lasting(firstStepUpdate);
    }

    internal int Steps { get; }
    internal int Taken { get; private set; }
    internal int Left => Steps - Taken;
    internal bool IsComplete => Taken == Steps;

    /// <summary>
    /// A step counts only on an update where the countdown expires. After completion, the countdown
    /// keeps restarting but Taken stays at Steps. For example, with Steps 3 and updatesPerStep 4,
    /// Taken becomes 1 when the first wait expires, then rises once per expiry of each restarted
    /// 4-update countdown until it reaches 3.
    /// </summary>
    internal void Advance()
    {
        if (!stepWait.Step())
            return;

        stepWait.Restart(updatesPerStep);
        if (!IsComplete)
            Taken += 1;
    }

    /// <summary>
    /// Returns true only when this call raised Taken; it returns false while waiting and on every
    /// call after completion.
    /// </summary>
    internal bool AdvanceTakingStep()
    {
        int taken = Taken;
        Advance();
        return Taken != taken;
    }

    /// <summary>
    /// With no constructor arguments, the restore order is just the own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_PacedFadeSteps(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_PacedFadeSteps(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_PacedFadeSteps(IStateGraphWriter __writer)
    {
        // This order must match the order the private reader constructor reads in.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_0);
        __writer.WriteScalar<int>(updatesPerStep);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_1);
        __writer.Write(stepWait);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_2);
        __writer.WriteScalar<int>(Steps);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_3);
        __writer.WriteScalar<int>(Taken);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_PacedFadeSteps(IStateGraphVisitor __visitor)
    {
        // Only the countdown is reported as a child; the three ints are scalars.
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_1, stepWait);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_PacedFadeSteps(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_PacedFadeSteps(__visitor);
    }

    /// <summary>
    /// The instance is registered with the reader before any field is read. Restored values skip
    /// the range checks of the public constructor.
    /// </summary>
    [SetsRequiredMembers]
    private PacedFadeSteps(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_0);
        updatesPerStep = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_1);
        stepWait = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_2);
        Steps = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_3);
        Taken = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PacedFadeSteps)))
            return;

        // The reader factory calls the private reader constructor with a default restore value.
        __registry.Node<PacedFadeSteps>(new StateGraphName("SuperMetroid.Core.Frontend.PacedFadeSteps"), static (IStateGraphWriter __writer, PacedFadeSteps __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_PacedFadeSteps(__writer), static (IStateGraphReader __reader) => new PacedFadeSteps(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_PacedFadeSteps(__visitor));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_0 = new("SuperMetroid.Core.Frontend.PacedFadeSteps", "updatesPerStep");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_1 = new("SuperMetroid.Core.Frontend.PacedFadeSteps", "stepWait");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_2 = new("SuperMetroid.Core.Frontend.PacedFadeSteps", "Steps");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PacedFadeSteps_3 = new("SuperMetroid.Core.Frontend.PacedFadeSteps", "Taken");
}
