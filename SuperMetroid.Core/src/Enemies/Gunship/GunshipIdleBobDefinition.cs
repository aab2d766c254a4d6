/*
 * A Timer and YDelta pair that serves as one entry of the idle-bob table. It saves itself to the
 * state graph in two groups. The positional arguments come first under the parenthesized names
 * "(Timer)" and "(YDelta)", and then the same values follow as its own fields "Timer" and
 * "YDelta". Each value is therefore written twice, and the registered shape string lists all four
 * entries in that order. A reader must consume both groups in the same sequence.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

internal readonly partial record struct GunshipIdleBobDefinition(int Timer, int YDelta) : IStateGraphNode
{
    /// <summary>
    /// Writes the argument group first and then hands off to the own-field group, so the output
    /// holds two blocks of two fields each.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_0);
        __writer.WriteScalar(this.Timer);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_1);
        __writer.WriteScalar(this.YDelta);
        // This call must come after the argument group, because the shape string at registration
        // expects (Timer), (YDelta), Timer, YDelta in that order.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(__writer);
    }
    
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_0);
        __writer.WriteScalar(this.Timer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_1);
        __writer.WriteScalar(this.YDelta);
    }
    
    /// <summary>
    /// Both members are plain integers, so there are no child nodes to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(IStateGraphVisitor __visitor)
    {
    }
    
    private void __StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(__visitor);
    }
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition", "Timer");
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_1 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition", "YDelta");
    
    /// <summary>
    /// The parenthesized names mark constructor arguments and keep them apart from the property
    /// fields declared above, even though they hold the same values.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition", "(Timer)");
    
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition_1 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition", "(YDelta)");
    
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns early when Begin reports false, which skips the Node registration for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition))) return;
        var __name = new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition");
        // Registers the writer, a reader that builds the value through a constructor taking the
        // reader and a default restore, the visitor, and the four-entry shape.
        __registry.Node<global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition>(
            __name,
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(__writer);
            },
            __reader => new global::SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition(__reader, default),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipIdleBobDefinition(__visitor);
            },
            "SuperMetroid.Core.Enemies.Gunship.GunshipIdleBobDefinition{(Timer):int;(YDelta):int;Timer:int;YDelta:int;}");
    }
}
