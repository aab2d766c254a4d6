/*
 * Gives the abstract RoomObjectPlacementSetup its share of the state graph, which is empty. Every
 * write and restore step declares zero fields, and the visit offers no children. The protected
 * members can be called by derived setups. Registration records only a name for the type, with no
 * write, read or visit callbacks, and as an abstract type it is never built directly.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects
{
    partial record RoomObjectPlacementSetup
    {
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__writer);
        }

        protected void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>
        /// This method is empty because the base setup has no child nodes.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        protected void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__visitor);
        }

        protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphReader __reader)
        {
            __reader.Fields(0);
        }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembersAttribute]
        protected RoomObjectPlacementSetup(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            // The setup is handed to the reader, and then a count of zero fields is read, matching
            // the zero written by the write methods.
            __reader.Created(this);
            __reader.Fields(0);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup)))
            {
                return;
            }
            // Only a name is registered here; unlike the node registrations of RoomObjectPlacement
            // and the definition, no factory is given.
            __registry.Name(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup", global::System.Array.Empty<global::System.Type>()));
        }
    }
}
