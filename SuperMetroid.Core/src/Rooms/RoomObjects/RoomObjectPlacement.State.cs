/*
 * Saves, restores and walks a RoomObjectPlacement as a node of the state graph. Writing emits
 * three fields in a fixed order: Block as a value, Setup as a node and Site as an enum. The
 * restore constructor reads them back in that same order. Visiting offers only Setup as a child.
 * __StateRegister hands the registry the write, read and visit callbacks, and it registers the
 * Position16 block type and the RoomObjectSite enum that the fields use.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using SuperMetroid.Core.Spatial;

    partial record RoomObjectPlacement
    {
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement", "Block");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement", "Setup");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement", "Site");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // Three fields follow, and the count and order here must match what the restore
            // constructor reads.
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_0);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>>(Block);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_1);
            __writer.Write(Setup);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_2);
            __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(Site);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            // Only Setup is offered as a child; Block and Site, written as a value and an enum,
            // are not visited.
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_1, Setup);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(__visitor);
        }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembersAttribute]
        private RoomObjectPlacement(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            // The placement is handed to the reader before any of its fields is read.
            __reader.Created(this);
            __reader.Fields(3);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_0);
            Block = __reader.Read<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_1);
            // Setup must be read before Site because the Site init accessor checks
            // Setup.StandsOffTheRoom, and with Setup still null that check would fail.
            Setup = __reader.Read<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement_2);
            // If a saved Site is OffTheRoom and the setup's StandsOffTheRoom is false, the init
            // accessor throws ArgumentException here, so the restore fails.
            Site = __reader.ReadEnum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin reports false, the method stops before registering the node, Position16
            // or the enum.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement)))
            {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement", global::System.Array.Empty<global::System.Type>()), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(__writer);
            }, __reader => new global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacement(__visitor);
            });
            // Block is written as a Position16 value, so that type registers itself through its
            // own __StateRegister.
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>.__StateRegister(__registry);
            // RoomObjectSite is registered as an enum under its full name, which matches the
            // WriteEnum and ReadEnum calls on Site.
            __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite", global::System.Array.Empty<global::System.Type>()), false);
        }
    }
}
