/*
 * Gives animation steps an abstract record base with no fields of its own, plus state-graph hooks
 * to save and restore it. Each write and restore hook records a field count of zero, the visit
 * hooks reach no children, and registration only names the type.
 */
namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// One step an animation frame holds: a delay, the duration the frame
/// holds, or a segment's cue.
/// </summary>
internal abstract partial record SamusPoseAnimationStep : IStateGraphNode
{
    /// <summary>
    /// Being private protected, it lets only derived types in this assembly build a step.
    /// </summary>
    private protected SamusPoseAnimationStep()
    {
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected SamusPoseAnimationStep(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before its field count is read.
        __reader.Created(this);
        __reader.Fields(0);
    }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphWriter __writer)
    {
        // The count written here must match the zero read in the restoring constructor and in the
        // restore hook.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimationStep(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered.
        if (!__registry.Begin(typeof(SamusPoseAnimationStep))) return;
        __registry.Name(typeof(SamusPoseAnimationStep),
            new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep"));
    }
}
