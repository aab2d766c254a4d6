/*
 * Pairs a gameplay runtime with the room scope loaded for it in one immutable record, and plugs
 * that pair into the state graph so it can be written, restored and walked. Writing puts Runtime
 * and Room first under parenthesized constructor-argument fields and then again under their
 * property fields. Visiting reports the same two values as children under the property fields
 * only. Registration hands the registry a writer, a reader-based factory and a visitor for this
 * type.
 */
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Frontend;

/// <summary>Gameplay runtime paired with its currently loaded room scope.</summary>
internal sealed partial record LoadedGameplay(SuperMetroidRuntime Runtime, RoomScope Room) : IStateGraphNode
{
    /// <summary>
    /// Each value is written twice: once under the "(Runtime)" and "(Room)" argument fields, then
    /// again under the property fields by the own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_LoadedGameplay(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_LoadedGameplay_0);
        __writer.Write(Runtime);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_LoadedGameplay_1);
        __writer.Write(Room);
        __StateWriteOwn_SuperMetroid_Core_Frontend_LoadedGameplay(__writer);
    }

    /// <summary>
    /// Writes the record's two properties under their plain field names, after the argument block.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_LoadedGameplay(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_LoadedGameplay_0);
        __writer.Write(Runtime);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_LoadedGameplay_1);
        __writer.Write(Room);
    }

    /// <summary>
    /// Children are reported only under the property field names, not the argument names.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_LoadedGameplay(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_LoadedGameplay_0, Runtime);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_LoadedGameplay_1, Room);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_LoadedGameplay(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_LoadedGameplay(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The Node registration below runs only after Begin accepts this type.
        if (!__registry.Begin(typeof(LoadedGameplay)))
            return;

        // The reader factory builds the record from the reader with a default restore value, and
        // the writer uses the argument-first order.
        __registry.Node<LoadedGameplay>(new StateGraphName("SuperMetroid.Core.Frontend.LoadedGameplay"), static (IStateGraphWriter __writer, LoadedGameplay __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_LoadedGameplay(__writer), static (IStateGraphReader __reader) => new LoadedGameplay(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_LoadedGameplay(__visitor));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_LoadedGameplay_0 = new("SuperMetroid.Core.Frontend.LoadedGameplay", "Runtime");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_LoadedGameplay_1 = new("SuperMetroid.Core.Frontend.LoadedGameplay", "Room");
    /// <summary>
    /// Parentheses keep the argument field names apart from the property field names "Runtime" and
    /// "Room".
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_LoadedGameplay_0 = new("SuperMetroid.Core.Frontend.LoadedGameplay", "(Runtime)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_LoadedGameplay_1 = new("SuperMetroid.Core.Frontend.LoadedGameplay", "(Room)");
}
