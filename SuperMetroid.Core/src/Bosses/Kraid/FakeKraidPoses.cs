/*
 * Defines a direction-specific set of seven animation frame ids for one boss form (four stepping
 * poses and three mouth poses), with one prebuilt instance facing left and one facing right. The
 * record also takes part in a state graph. __StateRegister registers it under a fixed name,
 * together with a writer delegate, a reader delegate and a visitor delegate, and lists Left and
 * Right in a named catalog. Writing first emits the eight positional arguments under parenthesised
 * field names and then the same eight values under plain field names. Visiting does nothing,
 * because every member is an enum value.
 */
using System;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid
{
    internal sealed partial record FakeKraidPoses(HorizontalDirection Facing, EnemyFrameId SteppingFeetTogether, EnemyFrameId SteppingFrontFootLifting, EnemyFrameId SteppingFrontFootForward, EnemyFrameId SteppingFeetPlanted, EnemyFrameId MouthClosed, EnemyFrameId MouthOpening, EnemyFrameId MouthWide) : IStateGraphNode
    {
        /// <summary>
        /// Writes the constructor arguments in the record's positional order: Facing, then the four
        /// stepping frames, then the three mouth frames. The own-field block follows at the end, so
        /// one write emits two blocks of eight entries, sixteen values in all.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(IStateGraphWriter __writer)
        {
            // The count given to Fields has to match the Field/WriteEnum pairs that follow it,
            // which is eight here. Adding or removing a pair means changing this number too.
            __writer.Fields(8);
            // Each value is preceded by its argument descriptor, whose name is the member name in
            // parentheses. This keeps argument entries apart from the plain-named own-field
            // entries that follow.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_0);
            __writer.WriteEnum<HorizontalDirection>(Facing);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_1);
            __writer.WriteEnum<EnemyFrameId>(SteppingFeetTogether);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_2);
            __writer.WriteEnum<EnemyFrameId>(SteppingFrontFootLifting);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_3);
            __writer.WriteEnum<EnemyFrameId>(SteppingFrontFootForward);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_4);
            __writer.WriteEnum<EnemyFrameId>(SteppingFeetPlanted);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_5);
            __writer.WriteEnum<EnemyFrameId>(MouthClosed);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_6);
            __writer.WriteEnum<EnemyFrameId>(MouthOpening);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_7);
            __writer.WriteEnum<EnemyFrameId>(MouthWide);
            // The own block is written after the arguments and repeats the same eight values. For
            // the Left instance, for example, HorizontalDirection.Left is written once under
            // "(Facing)" and once under "Facing".
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(__writer);
        }

        /// <summary>
        /// Writes the record's own members under their plain descriptors, using the same positional
        /// order as the argument block. It is reached only through the restore-order writer above.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(IStateGraphWriter __writer)
        {
            // This is a separate count for this block; it does not continue the eight announced by
            // the argument block.
            __writer.Fields(8);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_0);
            __writer.WriteEnum<HorizontalDirection>(Facing);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_1);
            __writer.WriteEnum<EnemyFrameId>(SteppingFeetTogether);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_2);
            __writer.WriteEnum<EnemyFrameId>(SteppingFrontFootLifting);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_3);
            __writer.WriteEnum<EnemyFrameId>(SteppingFrontFootForward);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_4);
            __writer.WriteEnum<EnemyFrameId>(SteppingFeetPlanted);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_5);
            __writer.WriteEnum<EnemyFrameId>(MouthClosed);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_6);
            __writer.WriteEnum<EnemyFrameId>(MouthOpening);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_7);
            __writer.WriteEnum<EnemyFrameId>(MouthWide);
        }

        /// <summary>
        /// Left empty because all eight members are enums written by value, so there is nothing for
        /// the visitor to descend into.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Entry point used by the registered visitor delegate. It only forwards to the own-member
        /// visit, which is empty.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(__visitor);
        }

        /// <summary>
        /// Instance-level access to the static registration, so a registry can reach this type
        /// through any instance.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Registration continues only when Begin returns true. When it returns false, the
            // node, both enum registrations and the catalog below are all skipped.
            if (!__registry.Begin(typeof(FakeKraidPoses)))
            {
                return;
            }

            // The writer delegate goes through the restore-order method, so stored data always
            // holds both blocks. The reader delegate builds a new instance straight from the
            // reader, and the visitor delegate forwards to the empty visit. The final argument is
            // passed as null.
            __registry.Node<FakeKraidPoses>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses"), delegate (IStateGraphWriter __writer, FakeKraidPoses __value)
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(__writer);
            }, delegate (IStateGraphReader __reader)
            {
                return new FakeKraidPoses(__reader, default(StateGraphRestore));
            }, delegate (FakeKraidPoses __value, IStateGraphVisitor __visitor)
            {
                __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses(__visitor);
            }, null);
            // Both enum types used by the members are registered under their full names, so the
            // values written by WriteEnum can be resolved.
            __registry.Enum<HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            // Lists the two shared instances under the names "Left" and "Right". The lambdas read
            // the properties only when the catalog calls them, not while this statement runs.
            __registry.Catalog(typeof(FakeKraidPoses), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses"), new StateGraphCatalogMember("Left", () => Left), new StateGraphCatalogMember("Right", () => Right));
        }

        /// <summary>
        /// Shared left-facing set: Facing is Left and all seven frames are the facing-left
        /// variants, in the same order as the positional parameters.
        /// </summary>
        internal static FakeKraidPoses Left
        {
            get;
        } = new FakeKraidPoses(HorizontalDirection.Left, EnemyFrameId.FakeKraidSteppingFacingLeftFeetTogether, EnemyFrameId.FakeKraidSteppingFacingLeftFrontFootLifting, EnemyFrameId.FakeKraidSteppingFacingLeftFrontFootForward, EnemyFrameId.FakeKraidSteppingFacingLeftFeetPlanted, EnemyFrameId.FakeKraidFacingLeftMouthClosed, EnemyFrameId.FakeKraidFacingLeftMouthOpening, EnemyFrameId.FakeKraidFacingLeftMouthWide);

        /// <summary>
        /// Mirror of Left: Facing is Right, and every frame is the facing-right counterpart in the
        /// same parameter slot.
        /// </summary>
        internal static FakeKraidPoses Right
        {
            get;
        } = new FakeKraidPoses(HorizontalDirection.Right, EnemyFrameId.FakeKraidSteppingFacingRightFeetTogether, EnemyFrameId.FakeKraidSteppingFacingRightFrontFootLifting, EnemyFrameId.FakeKraidSteppingFacingRightFrontFootForward, EnemyFrameId.FakeKraidSteppingFacingRightFeetPlanted, EnemyFrameId.FakeKraidFacingRightMouthClosed, EnemyFrameId.FakeKraidFacingRightMouthOpening, EnemyFrameId.FakeKraidFacingRightMouthWide);

        /// <summary>
        /// Descriptors for the own-field block, one for each member and numbered in positional
        /// order, all tagged with the record's full type name.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "Facing");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_1 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "SteppingFeetTogether");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_2 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "SteppingFrontFootLifting");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_3 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "SteppingFrontFootForward");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_4 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "SteppingFeetPlanted");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_5 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "MouthClosed");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_6 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "MouthOpening");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_7 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "MouthWide");

        /// <summary>
        /// Argument descriptors whose names wrap each member name in parentheses. The numbering
        /// matches the own-field descriptors with the same number.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(Facing)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_1 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(SteppingFeetTogether)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_2 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(SteppingFrontFootLifting)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_3 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(SteppingFrontFootForward)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_4 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(SteppingFeetPlanted)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_5 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(MouthClosed)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_6 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(MouthOpening)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidPoses_7 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidPoses", "(MouthWide)");

        /// <summary>
        /// Static initializers run in textual order, so Mark is called with this type only after
        /// Left, Right and all sixteen descriptors have been built.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(FakeKraidPoses));
    }
}
