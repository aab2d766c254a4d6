/*
 * Holds one head-animation reading for the boss, made of outer and inner mouth shapes plus a
 * growth position, and makes it a node in the state graph. __StateRegister hands the registry a
 * name, a writer, a reader, a visitor and a layout string for the type. The writer saves each of
 * the three values twice: first under the parenthesized argument fields, then under the plain
 * state fields. Visiting walks only the plain state fields.
 */
using System;

namespace SuperMetroid.Core.Bosses.Kraid;

internal readonly partial record struct KraidHeadAnimationReads : IStateGraphNode
{
    /// <summary>
    /// Shared owner name for all six field descriptors and for the registered node name. It also
    /// prefixes the layout string, so all of them must change together.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationReads";

    /// <summary>
    /// Plain-named descriptors label the stored state. WriteOwnState and VisitOwnState both use
    /// them.
    /// </summary>
    private static readonly StateGraphField OuterStateField = new StateGraphField(StateTypeName, "Outer");
    private static readonly StateGraphField InnerStateField = new StateGraphField(StateTypeName, "Inner");
    private static readonly StateGraphField GrowthStateField = new StateGraphField(StateTypeName, "Growth");
    /// <summary>
    /// Parenthesized descriptors label the constructor arguments. Only WriteStateInRestoreOrder
    /// writes them, ahead of the state fields.
    /// </summary>
    private static readonly StateGraphField OuterArgumentField = new StateGraphField(StateTypeName, "(Outer)");
    private static readonly StateGraphField InnerArgumentField = new StateGraphField(StateTypeName, "(Inner)");
    private static readonly StateGraphField GrowthArgumentField = new StateGraphField(StateTypeName, "(Growth)");

    public KraidHeadAnimationReads(KraidMouthShapeRead Outer, KraidMouthShapeRead Inner, KraidHeadGrowthResume Growth)
    {
        this.Outer = Outer;
        this.Inner = Inner;
        this.Growth = Growth;
    }

    public KraidMouthShapeRead Outer { get; init; }
    public KraidMouthShapeRead Inner { get; init; }
    public KraidHeadGrowthResume Growth { get; init; }

    public void Deconstruct(out KraidMouthShapeRead Outer, out KraidMouthShapeRead Inner, out KraidHeadGrowthResume Growth)
    {
        Outer = this.Outer;
        Inner = this.Inner;
        Growth = this.Growth;
    }

    /// <summary>
    /// Output order is Outer, Inner, Growth as arguments, then the same three as state. The layout
    /// string passed at registration lists fields in this same order.
    /// </summary>
    private void WriteStateInRestoreOrder(IStateGraphWriter writer)
    {
        // Declares the three argument fields before they are written. WriteOwnState then opens its
        // own group of three.
        writer.Fields(3);
        writer.Field(OuterArgumentField);
        writer.Write(Outer);
        writer.Field(InnerArgumentField);
        writer.Write(Inner);
        writer.Field(GrowthArgumentField);
        // Growth goes through WriteValue<T> rather than Write. The layout string spells out
        // Growth's nested fields inline, while Outer and Inner appear only as marked type names.
        writer.WriteValue<KraidHeadGrowthResume>(Growth);
        // Must come after the argument block so the state fields follow the arguments in the
        // stream.
        WriteOwnState(writer);
    }

    private void WriteOwnState(IStateGraphWriter writer)
    {
        writer.Fields(3);
        writer.Field(OuterStateField);
        writer.Write(Outer);
        writer.Field(InnerStateField);
        writer.Write(Inner);
        writer.Field(GrowthStateField);
        writer.WriteValue<KraidHeadGrowthResume>(Growth);
    }

    /// <summary>
    /// Reports each of the three state values as a child under its plain field. The argument
    /// descriptors are never visited.
    /// </summary>
    private void VisitOwnState(IStateGraphVisitor visitor)
    {
        visitor.Child(OuterStateField, Outer);
        visitor.Child(InnerStateField, Inner);
        visitor.Child(GrowthStateField, Growth);
    }

    /// <summary>
    /// Entry point used by the registered visitor callback. For now it only forwards to
    /// VisitOwnState.
    /// </summary>
    private void VisitState(IStateGraphVisitor visitor)
    {
        VisitOwnState(visitor);
    }

    /// <summary>
    /// Lets registration be reached through an instance. It runs the same path as a direct static
    /// call.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // When Begin returns false, the method returns without calling Node, so a repeat
        // registration of this type adds nothing.
        if (!registry.Begin(typeof(KraidHeadAnimationReads)))
        {
            return;
        }

        // The reader callback builds the value from an IStateGraphReader plus a default
        // StateGraphRestore. The final string is the layout description: argument fields first,
        // then state fields, with nested types expanded in full.
        registry.Node<KraidHeadAnimationReads>(
            new StateGraphName(StateTypeName, Array.Empty<Type>()),
            new Action<IStateGraphWriter, KraidHeadAnimationReads>((writer, value) => value.WriteStateInRestoreOrder(writer)),
            new Func<IStateGraphReader, KraidHeadAnimationReads>(reader => new KraidHeadAnimationReads(reader, default(StateGraphRestore))),
            new Action<KraidHeadAnimationReads, IStateGraphVisitor>((value, visitor) => value.VisitState(visitor)),
            "SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimationReads{(Outer):&SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeRead;(Inner):&SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeRead;(Growth):SuperMetroid.Core.Bosses.Kraid.KraidHeadGrowthResume{(Segment):SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment;(Frame):SuperMetroid.Core.Bosses.Kraid.KraidHeadFrame{(FrameName):&string;(VulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;(InvulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;FrameName:&string;VulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;InvulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;};Segment:SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment;Frame:SuperMetroid.Core.Bosses.Kraid.KraidHeadFrame{(FrameName):&string;(VulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;(InvulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;FrameName:&string;VulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;InvulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;};};Outer:&SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeRead;Inner:&SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeRead;Growth:SuperMetroid.Core.Bosses.Kraid.KraidHeadGrowthResume{(Segment):SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment;(Frame):SuperMetroid.Core.Bosses.Kraid.KraidHeadFrame{(FrameName):&string;(VulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;(InvulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;FrameName:&string;VulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;InvulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;};Segment:SuperMetroid.Core.Bosses.Kraid.KraidHeadSegment;Frame:SuperMetroid.Core.Bosses.Kraid.KraidHeadFrame{(FrameName):&string;(VulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;(InvulnerableShape):SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;FrameName:&string;VulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox;InvulnerableShape:SuperMetroid.Core.Bosses.Kraid.KraidMouthHitbox?;};};}");
    }
}
