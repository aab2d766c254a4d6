/*
 * Defines the base class for the steps of Draygon's phase machine. Each step fixes one
 * DraygonPhase at construction and carries out its work in Run. It saves and restores only that
 * phase value in the state graph.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>One step of the Draygon phase machine, keyed by its <see cref="DraygonPhase"/>.</summary>
internal abstract partial class DraygonPhaseStep : IStateGraphNode
{
    private protected DraygonPhaseStep(DraygonPhase phase)
    {
        Phase = phase;
    }

    /// <summary>
    /// Phase is get-only, so only the constructors can set it.
    /// </summary>
    internal DraygonPhase Phase { get; }

    internal abstract void Run(DraygonPhaseUpdate update);

    /// <summary>
    /// The phase name serves as the step's text form.
    /// </summary>
    public override string ToString() => Phase.ToString();
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(__writer);
    }
    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep_0);
        // Phase is written as an enum value.
        __writer.WriteEnum(Phase);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep_0);
        __writer.WriteEnum(Phase);
    }

    /// <summary>
    /// This is empty because the only saved field is an enum, which has no child nodes to visit.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep(IStateGraphReader __reader)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep_0);
        // Phase has no setter, so restoring into an existing step passes its current value to
        // Fixed rather than assigning one.
        __reader.Fixed<DraygonPhase>(Phase);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected DraygonPhaseStep(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep_0);
        // Only this reader constructor assigns Phase from saved data.
        Phase = __reader.ReadEnum<DraygonPhase>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin returns false, registration stops here.
        if (!__registry.Begin(typeof(DraygonPhaseStep))) return;
        // The class is abstract, so it registers only its name and no Node factory. The saved data
        // names this type, and concrete steps supply their own construction.
        __registry.Name(typeof(DraygonPhaseStep), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonPhaseStep"));
        // The DraygonPhase enum is registered under its own stable name, so saved phase values can
        // be written and read by that name.
        __registry.Enum<DraygonPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonPhase"), false);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPhaseStep_0 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPhaseStep", "Phase");
}
