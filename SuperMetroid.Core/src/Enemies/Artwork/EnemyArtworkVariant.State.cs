/*
 * Saves, restores, walks and registers an EnemyArtworkVariant through the state graph, covering
 * four fields: the frame-to-changing-encounters table, the corpse picture table, the name and the
 * sheet. The writer emits the field count and then each descriptor with its value. The private
 * constructor reads them back in that same order, and the visitor reports each as a child under
 * the same descriptor. Registration names the type together with TSheet, and it declares the enum,
 * array and dictionary types the fields hold.
 */
using System.CodeDom.Compiler;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Artwork;

public sealed partial class EnemyArtworkVariant<TSheet>
{
    /// <summary>
    /// Only this class's own fields are written, so the restore order is simply the own-field
    /// order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of four has to match the reader's Fields(4) and the number of Field and Write
        // pairs. Adding a field means changing the count, both sequences, the visitor and the
        // descriptor list together.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_0);
        __writer.Write(changingEncounters);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_1);
        __writer.Write(corpsePictures);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_2);
        __writer.Write(Name);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_3);
        __writer.Write(Sheet);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Visits the same four fields with the same descriptors as the writer, and in the same
        // order.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_0, changingEncounters);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_1, corpsePictures);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_2, Name);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_3, Sheet);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(__visitor);
    }

    /// <summary>
    /// Fills the fields straight from the reader instead of going through the public constructor.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyArtworkVariant(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // Created runs before any field is read, so the reader has the instance before the tables,
        // Name or Sheet are restored.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_0);
        changingEncounters = __reader.Read<global::System.Collections.Generic.Dictionary<string, SuperMetroid.Core.Assets.EncounterArtwork[]>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_1);
        corpsePictures = __reader.Read<global::System.Collections.Generic.Dictionary<string, CorpsePicturePlacement>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_2);
        Name = __reader.Read<string>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_3);
        // Sheet is read last, to match its place in the writer.
        Sheet = __reader.Read<TSheet>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Begin gates the rest: when it returns false, this call declares neither the node nor the
        // field types.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant<TSheet>))) return;
        // The name carries typeof(TSheet), so variants over two sheet types register under two
        // distinct names. The three lambdas write, create through the reader constructor, and
        // visit.
        __registry.Node(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant`1", new global::System.Type[] { typeof(TSheet) }),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant<TSheet> __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(__writer);
            },
            static (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant<TSheet>(__reader, default);
            },
            static (global::SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant<TSheet> __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1(__visitor);
            },
            default);
        // Declares the encounter enum first, then the array of it, then the string-keyed
        // dictionaries that hold those arrays and the corpse placements.
        __registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Assets.EncounterArtwork"), false);
        __registry.Array<global::SuperMetroid.Core.Assets.EncounterArtwork>();
        __registry.Dictionary<string, global::SuperMetroid.Core.Assets.EncounterArtwork[]>();
        __registry.Dictionary<string, CorpsePicturePlacement>();
    }

    /// <summary>
    /// Each descriptor pairs the generic type name with one field's name; suffixes 0 to 3 follow
    /// the write order.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_0 = new("SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant`1", "changingEncounters");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_1 = new("SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant`1", "corpsePictures");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_2 = new("SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant`1", "Name");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyArtworkVariant_1_3 = new("SuperMetroid.Core.Enemies.Artwork.EnemyArtworkVariant`1", "Sheet");
}
