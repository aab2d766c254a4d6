/*
 * Holds the receiver's handlers for the two Geruta cue kinds, one Action per case, each taking the
 * cue and a caller-chosen context. GerutaCue.React picks the matching handler, so adding a cue
 * case means adding a delegate here too. The record also takes part in the state graph. Saving
 * writes both delegates first as constructor arguments and then again as the record's own fields.
 * Visiting walks the same two delegates as children. Registration hands the registry a writer, a
 * reader-based factory and a visitor.
 */
using System.Numerics;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// Receiver-owned reactions for one-shot Geruta behavior cues.
/// </summary>
internal sealed partial record GerutaCueReactions<TContext>(
    Action<GerutaCue.PlaceFlames, TContext> PlaceFlames,
    Action<GerutaCue.SwoopStartFinished, TContext> SwoopStartFinished) : global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Field descriptors keyed by the open generic name. The plain names label the record's own
    /// properties; the parenthesized names label the same values when they are written as
    /// constructor arguments.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_0 =
        new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCueReactions`1", "PlaceFlames");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_1 =
        new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCueReactions`1", "SwoopStartFinished");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_0 =
        new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCueReactions`1", "(PlaceFlames)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_1 =
        new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCueReactions`1", "(SwoopStartFinished)");

    /// <summary>
    /// Restore order is a two-field argument block (PlaceFlames, then SwoopStartFinished) followed
    /// by the own-field block, so a reader meets the arguments first. Each count passed to Fields
    /// must match the number of Field/Write pairs that follow it.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_0);
        __writer.Write(PlaceFlames);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_1);
        __writer.Write(SwoopStartFinished);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_0);
        __writer.Write(PlaceFlames);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_1);
        __writer.Write(SwoopStartFinished);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Both delegates are reported as child nodes under their property descriptors, so a graph
        // walk descends into each handler value.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_0, PlaceFlames);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1_1, SwoopStartFinished);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Begin gates registration per type; when it returns false the method returns before
        // describing the node.
        if (!__registry.Begin(typeof(GerutaCueReactions<TContext>)))
        {
            return;
        }

        // The name carries typeof(TContext), so GerutaCueReactions<int> and
        // GerutaCueReactions<string> are described as separate nodes.
        __registry.Node<GerutaCueReactions<TContext>>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaCueReactions`1", new global::System.Type[] { typeof(TContext) }),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(__writer),
            __reader => new GerutaCueReactions<TContext>(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCueReactions_1(__visitor),
            null);
    }
}
