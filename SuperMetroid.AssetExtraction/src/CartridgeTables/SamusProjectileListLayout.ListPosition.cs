/*
 * Lets a ListPosition be written to, read back from and walked by the state graph. Registration
 * hands the registry a writer, a factory that builds the value from a reader, and a visitor. The
 * writer puts out each of the three ints twice: first under the parenthesized argument names, then
 * under the plain member names. That order matches the six-entry shape string given at
 * registration.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal sealed partial class SamusProjectileListLayout
{
    internal readonly partial record struct ListPosition : IStateGraphNode
    {
        /// <summary>
        /// Keys for the three members under their plain names. The parenthesized keys below name
        /// the same three values in their argument role, so each value is keyed once in each block.
        /// </summary>
        private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "Entry");
        private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "PrecedingWord");
        private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "RecordCount");
        private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "(Entry)");
        private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "(PrecedingWord)");
        private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition", "(RecordCount)");
        /// <summary>
        /// Writes six values: the argument block (Entry, PrecedingWord, RecordCount), then the own
        /// block with the same three ints in the same order. Whatever reads a ListPosition back has
        /// to consume them in exactly this sequence.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            // Announces the three fields of the argument block only; the own block makes its own
            // Fields(3) call. Each count has to equal the number of Field/WriteScalar pairs that
            // follow it.
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_0);
            __writer.WriteScalar<int>(this.Entry);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_1);
            __writer.WriteScalar<int>(this.PrecedingWord);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_2);
            __writer.WriteScalar<int>(this.RecordCount);
            __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(__writer);
        }
        /// <summary>
        /// Writes the three ints again under their plain keys. It is called last by the
        /// restore-order writer, so these values always follow the argument block.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_0);
            __writer.WriteScalar<int>(this.Entry);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_1);
            __writer.WriteScalar<int>(this.PrecedingWord);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition_2);
            __writer.WriteScalar<int>(this.RecordCount);
        }
        /// <summary>
        /// Reports no children, since all three members are plain ints that hold no references for
        /// a visitor to follow.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }
        private void __StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(__visitor);
        }
        /// <summary>
        /// Describing the value just runs the static registration against the given registry.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // If Begin returns false, registration stops here, so Node is only called when Begin
            // accepts this type.
            if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition)))
            {
                return;
            }
            // The writer delegate calls the restore-order write, the factory builds a ListPosition
            // from the reader with a default restore argument, and the visitor delegate calls the
            // visit method. The closing string lists the six fields with their int types in the
            // same order the writer emits them.
            __registry.Node<global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition"), new System.Action<SuperMetroid.Core.IStateGraphWriter, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>((__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(__writer);
            }), new System.Func<SuperMetroid.Core.IStateGraphReader, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>((__reader) => {
                return new global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition(__reader, default);
            }), new System.Action<global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition, global::SuperMetroid.Core.IStateGraphVisitor>((__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_ListPosition(__visitor);
            }), "SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout+ListPosition{(Entry):int;(PrecedingWord):int;(RecordCount):int;Entry:int;PrecedingWord:int;RecordCount:int;}");
        }
    }
}
