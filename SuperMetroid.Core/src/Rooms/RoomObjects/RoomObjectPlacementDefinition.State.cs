/*
 * Saves and walks a RoomObjectPlacementDefinition as a state-graph node. Writing goes in two
 * groups. The first holds the three constructor arguments under parenthesised field names, and the
 * second holds the same three values again as the struct's own fields, so each value is written
 * twice. Visiting offers only Setup as a child. __StateRegister gives the registry the write and
 * visit callbacks and a factory that builds the struct from a reader, and it registers the
 * Position16 and RoomObjectSite types the fields use.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using SuperMetroid.Core.Spatial;

    readonly partial record struct RoomObjectPlacementDefinition
    {
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "Block");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "Setup");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "Site");
        /// <summary>
        /// These descriptors are for the positional constructor arguments; the parentheses in their
        /// names keep them apart from the Block, Setup and Site property fields above.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "(Block)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "(Setup)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", "(Site)");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // The full output of one write is Fields(3), (Block), (Setup), (Site), then Fields(3),
            // Block, Setup, Site: two groups of three, with six values in all.
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_0);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>>(Block);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_1);
            __writer.Write(Setup);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_2);
            __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(Site);
            // The own fields follow the arguments, so a reader meets the argument group first.
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // This second group carries the same Block, Setup and Site as the argument group,
            // under the property field names.
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_0);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>>(Block);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_1);
            __writer.Write(Setup);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_2);
            __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(Site);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            // Only Setup is visited; Block and Site are written as a value and an enum and are not
            // offered as children.
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition_1, Setup);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // A false result from Begin ends registration before the node, Position16 and the enum
            // are registered.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition)))
            {
                return;
            }
            // The node gets three callbacks: one writes in restore order, one builds from a reader
            // with a default StateGraphRestore, and one visits.
            __registry.Node<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition", global::System.Array.Empty<global::System.Type>()), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(__writer);
            }, __reader => new global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementDefinition(__visitor);
            });
            // Block is a Position16 of RoomBlocks, so that type registers itself here too.
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks>.__StateRegister(__registry);
            // Site's enum is registered under the same name and flag as in RoomObjectPlacement's
            // registration.
            __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite", global::System.Array.Empty<global::System.Type>()), false);
        }
    }
}
