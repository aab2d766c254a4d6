/*
 * Lets the state-graph system write, restore and walk an enemy frame result, which carries one
 * list of enemy pass events. Registration adds the node with its three delegates and also
 * registers a sequence of EnemyPassEvent for the event list. Writing emits the list twice: first
 * under an argument marker for the positional parameter, then again under the property marker.
 * Visiting reports the list only once, under the property marker.
 */
namespace SuperMetroid.Core.World;
#nullable enable

public readonly partial record struct EnemyFrameResult
{
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFrameResult_0 = new("SuperMetroid.Core.World.EnemyFrameResult", "Events");


    /// <summary>
    /// The parenthesized name marks the constructor argument rather than the property, so the two
    /// writes of Events can be told apart.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_World_EnemyFrameResult_0 = new("SuperMetroid.Core.World.EnemyFrameResult", "(Events)");
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        global::SuperMetroid.Core.World.EnemyFrameResult.__StateRegister(__registry);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Generated registrations are optional assets on this node.")]
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.World.EnemyFrameResult)))
            return;
        __registry.Node<global::SuperMetroid.Core.World.EnemyFrameResult>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.World.EnemyFrameResult"), __StateWriteRestoreForm_SuperMetroid_Core_World_EnemyFrameResult, __StateRestoreRestoreForm_SuperMetroid_Core_World_EnemyFrameResult, __StateVisit_SuperMetroid_Core_World_EnemyFrameResult);
        // The event list's element sequence is registered together with the node that holds it.
        __registry.Sequence<global::SuperMetroid.Core.Enemies.EnemyPassEvent>();
    }
    private static void __StateWriteRestoreForm_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.World.EnemyFrameResult __value)
    {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_EnemyFrameResult(__writer);
    }
    /// <summary>
    /// Restoring hands the reader and a default restore context to a constructor taking both. That
    /// constructor must read the argument group and then the property group, in the order they were
    /// written.
    /// </summary>
    private static global::SuperMetroid.Core.World.EnemyFrameResult __StateRestoreRestoreForm_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphReader __reader) => new(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
    private static void __StateVisit_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.World.EnemyFrameResult __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __value.__StateVisit_SuperMetroid_Core_World_EnemyFrameResult(__visitor);
    }
    /// <summary>
    /// Two groups are written, each opened with its own count of 1: the argument group here, then
    /// the own-property group from the call below.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_EnemyFrameResult_0);
        __writer.Write(Events);
        __StateWriteOwn_SuperMetroid_Core_World_EnemyFrameResult(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFrameResult_0);
        __writer.Write(Events);
    }
    private void __StateVisitOwn_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFrameResult_0, Events);
    }
    private void __StateVisit_SuperMetroid_Core_World_EnemyFrameResult(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_EnemyFrameResult(__visitor);
    }
}
#nullable restore
