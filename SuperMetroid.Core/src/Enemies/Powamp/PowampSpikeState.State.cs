/*
 * Lets a PowampSpikeState take part in state-graph saving and restoring. The spike writes its one
 * constructor argument, the compass direction, first. After that come its own fields, of which
 * there are none, and then the fields of its EnemyProjectileState base. Visiting follows the base,
 * then the spike's own empty part.
 */
#pragma warning disable CS0108, CS0109, CS8019, CS1522
namespace SuperMetroid.Core.Enemies.Powamp;

partial class PowampSpikeState : SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileState, global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// The instance entry forwards to the static registration, so describing any spike registers
    /// the type as a whole.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeState))) return;
        // Gives the registry three callbacks: a writer in restore order, a factory that builds a
        // spike from a reader with a default StateGraphRestore, and a visitor.
        __registry.Node<global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampSpikeState"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(__writer), __reader => new global::SuperMetroid.Core.Enemies.Powamp.PowampSpikeState(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(__visitor));
        // Direction is written as an enum, so CompassDirection is registered beside the node.
        __registry.Enum<global::SuperMetroid.Core.Spatial.CompassDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
    }

    /// <summary>
    /// The argument section comes before the own and base sections. The direction is therefore the
    /// first value written for a spike.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Declares one field, then labels it with the argument descriptor before writing its
        // value.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Spatial.CompassDirection>(Direction);
        // Writes an empty own section, because Direction has already gone out as the constructor
        // argument.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// The base part is visited first, then the spike's own part, which visits nothing.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState(__visitor);
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampSpikeState", nameof(Direction));
    /// <summary>
    /// The parenthesised name labels the saved constructor argument, which keeps it apart from the
    /// Direction property descriptor above.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampSpikeState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampSpikeState", "(direction)");
}
