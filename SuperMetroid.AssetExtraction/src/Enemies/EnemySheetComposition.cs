#nullable enable
#pragma warning restore

namespace SuperMetroid.AssetExtraction.Enemies
{
    internal sealed partial record EnemySheetComposition(
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::SuperMetroid.AssetExtraction.Artwork.InstalledSheet> Sheets,
        global::SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument Manifest) : global::SuperMetroid.Core.IStateGraphNode
    {
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition", "Sheets");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_1 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition", "Manifest");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition", "(Sheets)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_1 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition", "(Manifest)");

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            {
                __writer.Fields(2);
                __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_0);
                __writer.Write(Sheets);
                __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_1);
                __writer.Write(Manifest);
            }
            __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            {
                __writer.Fields(2);
                __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_0);
                __writer.Write(Sheets);
                __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_1);
                __writer.Write(Manifest);
            }
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_0, Sheets);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition_1, Manifest);
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition)))
                return;
            __registry.Node<global::SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition>(
                new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition"),
                (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(__writer);
                },
                (global::SuperMetroid.Core.IStateGraphReader __reader) =>
                {
                    return new global::SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
                },
                (global::SuperMetroid.AssetExtraction.Enemies.EnemySheetComposition __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySheetComposition(__visitor);
                },
                null);
            __registry.Map<string, global::SuperMetroid.AssetExtraction.Artwork.InstalledSheet>();
        }
    }
}
#pragma warning restore
#nullable restore
