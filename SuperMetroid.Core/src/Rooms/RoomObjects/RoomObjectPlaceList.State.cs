/*
 * Saves, restores and walks a RoomObjectPlaceList as a node of the state graph. Its only state is
 * the _places array. Writing emits one field followed by the array. Reading rebuilds the list by
 * taking that field back in the same order. Visiting offers the array as the one child.
 * __StateRegister ties the three together for the registry and also registers the RoomObjectPlace
 * array type and the IsHeld method that IsFull and Spawn pass as a delegate.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects
{
    partial class RoomObjectPlaceList
    {
        /// <summary>
        /// Names the _places field in the saved form; the writer and the restore constructor both
        /// use this one descriptor, so the written and read fields pair up.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList", "_places");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // The field count comes before the field, and the restore constructor expects the same
            // count of one.
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList_0);
            __writer.Write(_places);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList_0, _places);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(__visitor);
        }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembersAttribute]
        private RoomObjectPlaceList(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            // The new list is handed to the reader before its field is read, while _places is
            // still unset.
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList_0);
            _places = __reader.Read<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace[]>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin reports false, the method returns before anything else is registered,
            // including the array and method entries below.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList)))
            {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList", global::System.Array.Empty<global::System.Type>()), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(__writer);
            }, __reader => new global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlaceList(__visitor);
            });
            __registry.Array<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace>();
            // Given a target object, the resolver yields that object's IsHeld bound as Func<int,
            // bool>, or null when the target is not a RoomObjectPlaceList.
            __registry.Method<global::System.Func<global::System.Int32, global::System.Boolean>>("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList::IsHeld(int)", __target => __target is global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlaceList __value ? __value.IsHeld : null);
        }
    }
}
