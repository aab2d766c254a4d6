/*
 * Holds one callback for each Hibashi cue kind and describes the record to a state graph, so that
 * it can be written, read back and walked. Describe and __StateRegister give the registry four
 * things: a node name keyed by TContext, a writer, a reader factory and a visitor. The writer
 * emits both callbacks twice. They go first under the parenthesised constructor-argument labels
 * and then under the plain property labels.
 */
namespace SuperMetroid.Core.Enemies.Hibashi;

#nullable enable

internal sealed partial record HibashiCueReactions<TContext>(
    Action<HibashiCue.EruptionStep, TContext> EruptionStep,
    Action<HibashiCue.Signal, TContext> Signal) : IStateGraphNode
{
    /// <summary>
    /// Writes the constructor-argument block before the record's own fields, so a reader meets the
    /// values needed to construct the record first. Both blocks carry the same two callbacks.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(IStateGraphWriter __writer)
    {
        // This count must equal the number of Field/Write pairs that follow.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_0);
        __writer.Write(EruptionStep);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_1);
        __writer.Write(Signal);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(IStateGraphWriter __writer)
    {
        // Adding a property to the record means raising this count and adding matching pairs here,
        // in the argument block and in the visitor.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_0);
        __writer.Write(EruptionStep);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_1);
        __writer.Write(Signal);
    }

    /// <summary>
    /// The keys use the backtick-arity generic type name. The parenthesised names in the argument
    /// keys keep them distinct from the property keys.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions`1", "EruptionStep");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions`1", "Signal");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions`1", "(EruptionStep)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions`1", "(Signal)");

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_0, EruptionStep);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1_1, Signal);
    }

    /// <summary>
    /// Visitors see only the own-field keys, never the argument-labelled ones.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, nothing more is registered for this closed type.
        if (!__registry.Begin(typeof(HibashiCueReactions<TContext>))) return;
        // Pairing the open generic name with TContext gives each closed type its own node name.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiCueReactions`1", typeof(TContext)), (__writer, __value) =>
        {
            HibashiCueReactions<TContext> __typed = __value;
            __typed.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(__writer);
        }, (__reader) => new HibashiCueReactions<TContext>(__reader, default), (__value, __visitor) =>
        {
            HibashiCueReactions<TContext> __typed = __value;
            __typed.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiCueReactions_1(__visitor);
        }, null);
    }
}
