/*
 * Describes one Chozo statue hand as a fixed set of artwork frames plus the horizontal direction
 * it carries toward, and exposes two prebuilt instances, LowerNorfair and WreckedShip. The rest of
 * the type plugs these values into the state graph: registration through Describe or
 * __StateRegister tells a registry how to write, read and visit the record, and lists the two
 * instances as a named catalog. Writing goes through the restore-order method, which emits all
 * nine values labelled as constructor arguments. It then hands off to the own-fields method, which
 * emits the same nine values again under their plain field names. Visiting reaches nothing,
 * because every member is an enum value.
 */
#nullable disable
#pragma warning disable CS0612

namespace SuperMetroid.Core.Enemies.Chozo
{
    internal sealed partial record ChozoStatueHand(
        global::SuperMetroid.Core.Spatial.HorizontalDirection Carries,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId HandsCupped,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId HandReaching,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId HandOutstretched,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId HandOpen,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId HandOpenEyeGlowing,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId FingersCurling,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId FingersCurled,
        global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId FingersClenched) : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// The Lower Norfair hand carries to the right and uses only the LowerNorfair frame set. As
        /// a static property, it is the one shared instance that the catalog at the end of the type
        /// returns for that name. Because this is a record, another hand built with the same nine
        /// values compares equal to it.
        /// </summary>
        internal static ChozoStatueHand LowerNorfair { get; } = new ChozoStatueHand(
            global::SuperMetroid.Core.Spatial.HorizontalDirection.Right,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairHandsCupped,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairHandReaching,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairHandOutstretched,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairHandOpen,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairHandOpenEyeGlowing,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairFingersCurling,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairFingersCurled,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueLowerNorfairFingersClenched);

        /// <summary>
        /// Mirrors LowerNorfair with every frame taken from the WreckedShip set and the carry
        /// direction flipped to Left, so the two catalog entries differ in all nine members.
        /// </summary>
        internal static ChozoStatueHand WreckedShip { get; } = new ChozoStatueHand(
            global::SuperMetroid.Core.Spatial.HorizontalDirection.Left,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipHandsCupped,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipHandReaching,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipHandOutstretched,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipHandOpen,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipHandOpenEyeGlowing,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipFingersCurling,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipFingersCurled,
            global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId.ChozoStatueWreckedShipFingersClenched);

        /// <summary>
        /// One descriptor per positional member, in declaration order: the own-fields writer pairs
        /// index 0 with Carries through index 8 with FingersClenched. Adding, removing or
        /// reordering a member means keeping these names, the writer calls and both Fields(9)
        /// counts in step.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_0 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"Carries");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_1 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"HandsCupped");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_2 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"HandReaching");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_3 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"HandOutstretched");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_4 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"HandOpen");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_5 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"HandOpenEyeGlowing");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_6 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"FingersCurling");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_7 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"FingersCurled");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_8 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"FingersClenched");
        /// <summary>
        /// Argument descriptors carry the same member names wrapped in parentheses, which keeps
        /// them distinct from the plain field descriptors above. The restore-order writer labels
        /// each constructor input with one of these.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_0 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(Carries)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_1 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(HandsCupped)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_2 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(HandReaching)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_3 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(HandOutstretched)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_4 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(HandOpen)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_5 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(HandOpenEyeGlowing)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_6 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(FingersCurling)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_7 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(FingersCurled)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_8 = new global::SuperMetroid.Core.StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand", @"(FingersClenched)");
        /// <summary>
        /// Static initializers run in textual order, so both LowerNorfair and WreckedShip already
        /// exist by the time Mark is called. The returned flag is stored but not read anywhere in
        /// this type.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand));

        /// <summary>
        /// This is the method the registered writer delegate calls, so its output is the full
        /// written form of a hand. It writes a block of nine constructor arguments followed by the
        /// block of nine own fields, with every value appearing once in each block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // The count announced here must match the number of Field and WriteEnum pairs that
            // follow; nine covers Carries plus the eight frame ids.
            __writer.Fields(9);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_0);
            __writer.WriteEnum(Carries);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_1);
            __writer.WriteEnum(HandsCupped);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_2);
            __writer.WriteEnum(HandReaching);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_3);
            __writer.WriteEnum(HandOutstretched);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_4);
            __writer.WriteEnum(HandOpen);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_5);
            __writer.WriteEnum(HandOpenEyeGlowing);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_6);
            __writer.WriteEnum(FingersCurling);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_7);
            __writer.WriteEnum(FingersCurled);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_8);
            __writer.WriteEnum(FingersClenched);
            // The own-field block is appended after the argument block rather than before it, so
            // the written order is always arguments first, then fields.
            __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(__writer);
        }

        /// <summary>
        /// Writes just the record's own state, repeating the member values already written as
        /// arguments but labelling them with the plain descriptors. Each Field call names the value
        /// that the next WriteEnum writes, so the two calls must stay paired and in the same order
        /// as the descriptors.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(9);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_0);
            __writer.WriteEnum(Carries);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_1);
            __writer.WriteEnum(HandsCupped);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_2);
            __writer.WriteEnum(HandReaching);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_3);
            __writer.WriteEnum(HandOutstretched);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_4);
            __writer.WriteEnum(HandOpen);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_5);
            __writer.WriteEnum(HandOpenEyeGlowing);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_6);
            __writer.WriteEnum(FingersCurling);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_7);
            __writer.WriteEnum(FingersCurled);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand_8);
            __writer.WriteEnum(FingersClenched);
        }

        /// <summary>
        /// Left empty because every member is an enum value and holds no reference for a visitor to
        /// follow.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Forwards to the own-member visit, which does nothing, so visiting a hand reaches no
        /// further nodes.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(__visitor);
        }

        /// <summary>
        /// Explicit interface implementation, so Describe is reachable only through an
        /// IStateGraphNode reference. It ignores the instance's values and registers the type as a
        /// whole, the same as calling __StateRegister directly.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Shared by Describe and any direct caller. It registers the node with its writer, reader
        /// and visitor delegates, the two enum types its members use, and a catalog of the two
        /// static hands.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin returns false the method stops here, and none of the node, enum or
            // catalog registrations below are made.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand)))
            {
                return;
            }

            // The writer delegate routes through the restore-order method, so a registered write
            // always includes both blocks. The reader builds a new record through a constructor
            // that takes the reader and a default StateGraphRestore. The visitor delegate ends in
            // the empty visit above, and the final argument is passed as null. All three delegates
            // are static lambdas and capture nothing.
            __registry.Node(new global::SuperMetroid.Core.StateGraphName(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand"), static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(__writer), static (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueHand(__visitor), null);
            // Both enum types that the members carry are registered next to the node, each with
            // the same false flag.
            __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new global::SuperMetroid.Core.StateGraphName(@"SuperMetroid.Core.Spatial.HorizontalDirection"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName(@"SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            // Each catalog member pairs a name with a static factory that returns the existing
            // shared instance rather than building a new one. Looking up LowerNorfair or
            // WreckedShip through the catalog therefore yields the same object as the matching
            // static property.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand), new global::SuperMetroid.Core.StateGraphName(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand"), new global::SuperMetroid.Core.StateGraphCatalogMember(@"LowerNorfair", static () => global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand.LowerNorfair), new global::SuperMetroid.Core.StateGraphCatalogMember(@"WreckedShip", static () => global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand.WreckedShip));
        }
    }
}
