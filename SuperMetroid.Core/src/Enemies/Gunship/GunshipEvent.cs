/*
 * Writes and registers GunshipEvent, a record holding one GunshipFrameEvent, for the state graph.
 * Describe and __StateRegister add a node whose writer emits Kind under the constructor-argument
 * field, then under the record's own field, then the EnemyPassEvent base fields. The node's reader
 * rebuilds the record through a reader constructor. Its visitor walks the base first and then this
 * type, which adds nothing to visit. GunshipFrameEvent is registered in the same call, so the enum
 * values the writers emit are described too.
 */
#nullable enable

using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Gunship;

public sealed partial record GunshipEvent(GunshipFrameEvent Kind) : EnemyPassEvent, IStateGraphNode
{
    /// <summary>
    /// Emits in fixed order: the argument field "(Kind)", then this type's own fields, then the
    /// base's; the reader registered below is paired with this layout.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipEvent_0);
        __writer.WriteEnum(this.Kind);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemyPassEvent(__writer);
    }
    
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipEvent_0);
        __writer.WriteEnum(this.Kind);
    }
    
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(IStateGraphVisitor __visitor)
    {
    }
    
    private void __StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_EnemyPassEvent(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(__visitor);
    }
    
    /// <summary>
    /// This descriptor and the next differ only by name, "Kind" for the property and "(Kind)" for
    /// the positional argument, so the two writes of Kind stay distinct.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Gunship_GunshipEvent_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipEvent", "Kind");
    
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Gunship_GunshipEvent_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipEvent", "(Kind)");
    
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, neither the node nor the enum below is registered by this
        // call.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Gunship.GunshipEvent))) return;
        var __name = new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipEvent");
        __registry.Node<global::SuperMetroid.Core.Enemies.Gunship.GunshipEvent>(
            __name,
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(__writer);
            },
            __reader => new global::SuperMetroid.Core.Enemies.Gunship.GunshipEvent(__reader, default),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipEvent(__visitor);
            },
            null);
        // Registered here because both writers emit Kind through WriteEnum.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent>(new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipFrameEvent"), false);
    }
}
