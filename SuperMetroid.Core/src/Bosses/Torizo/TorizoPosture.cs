/*
 * Models the Torizo's stance as an immutable value made of the direction it faces, the foot it
 * leads with and whether it is mid-turn, and lets that value be saved to and rebuilt from a state
 * graph. The write path emits the two constructor arguments first and then all three member
 * values. Registration names the node, supplies its writer, reader and visitor, and also registers
 * the direction enum it stores.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal readonly partial record struct TorizoPosture(
    HorizontalDirection Facing,
    HorizontalDirection LeadingFoot) : IStateGraphNode
{
    /// <summary>
    /// Init-only with a private setter, so outside this type the flag can only become true through
    /// TurningAround; AfterStep and Initial always produce false.
    /// </summary>
    internal bool IsTurning { get; private init; } = false;

    /// <summary>
    /// Starts facing left with the left foot leading, so LeadsWithFarFoot is false at first.
    /// </summary>
    internal static TorizoPosture Initial { get; } =
        new(HorizontalDirection.Left, HorizontalDirection.Left);

    /// <summary>
    /// Builds a fresh posture rather than copying one, so any turning flag from the previous
    /// posture is dropped.
    /// </summary>
    internal static TorizoPosture AfterStep(
        HorizontalDirection direction, HorizontalDirection foot)
        => new(direction, foot);

    /// <summary>
    /// Copies Facing and LeadingFoot unchanged and only sets the flag; the direction itself is not
    /// flipped here.
    /// </summary>
    internal TorizoPosture TurningAround
        => this with { IsTurning = true };

    /// <summary>
    /// True whenever the leading foot differs from the facing, e.g. Facing Left with LeadingFoot
    /// Right gives true, while Left with Left gives false.
    /// </summary>
    internal bool LeadsWithFarFoot => LeadingFoot != Facing;

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_0 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoPosture", "Facing");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_1 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoPosture", "LeadingFoot");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_2 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoPosture", "IsTurning");
    /// <summary>
    /// Parenthesised names mark the copies written as constructor arguments, so they stay distinct
    /// from the member fields of the same name.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_0 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoPosture", "(Facing)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_1 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoPosture", "(LeadingFoot)");

    /// <summary>
    /// Writes Facing and LeadingFoot as arguments before the member block, so each of them appears
    /// twice in the output; the member block must keep this order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_0);
        __writer.WriteEnum<HorizontalDirection>(Facing);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_1);
        __writer.WriteEnum<HorizontalDirection>(LeadingFoot);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_0);
        __writer.WriteEnum<HorizontalDirection>(Facing);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_1);
        __writer.WriteEnum<HorizontalDirection>(LeadingFoot);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoPosture_2);
        __writer.WriteScalar<bool>(IsTurning);
    }

    /// <summary>
    /// Empty because the posture holds only enums and a bool, so there are no child nodes to walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(IStateGraphVisitor __visitor)
        => __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(__visitor);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false ends registration early, so registering the same type again does
        // nothing more.
        if (!__registry.Begin(typeof(TorizoPosture))) return;

        // The final string lists all five written fields with their types, in the same order the
        // writer emits them.
        __registry.Node<TorizoPosture>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoPosture"),
            (IStateGraphWriter __writer, TorizoPosture __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(__writer),
            (IStateGraphReader __reader) => new TorizoPosture(__reader, default(StateGraphRestore)),
            (TorizoPosture __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoPosture(__visitor),
            "SuperMetroid.Core.Bosses.Torizo.TorizoPosture{(Facing):SuperMetroid.Core.Spatial.HorizontalDirection;(LeadingFoot):SuperMetroid.Core.Spatial.HorizontalDirection;Facing:SuperMetroid.Core.Spatial.HorizontalDirection;LeadingFoot:SuperMetroid.Core.Spatial.HorizontalDirection;IsTurning:bool;}");
        // The direction enum is registered here because both stored directions are written through
        // WriteEnum.
        __registry.Enum<HorizontalDirection>(
            new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
    }
}
