/*
 * Persists an EnemyFrameCollision table through the state graph as its one dictionary from enemy
 * frame to element array: writing, restoring, visiting and registering it. The writer and the
 * restore constructor agree on a single field under one descriptor. Registration names the type
 * together with TElement, then declares the frame enum, the element array and the dictionary.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Enemies.Artwork;

internal sealed partial class EnemyFrameCollision<TElement>
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of one and the single descriptor must match what the restore constructor
        // reads.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1_0);
        __writer.Write(_elements);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1_0, _elements);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(__visitor);
    }

    /// <summary>
    /// Leaves _elements as the empty dictionary from its initializer; the table is then filled
    /// through Add or the indexer.
    /// </summary>
    public EnemyFrameCollision()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyFrameCollision(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1_0);
        // Replaces the dictionary the field initializer created with the one the reader returns.
        _elements = __reader.Read<global::System.Collections.Generic.Dictionary<EnemyFrameId, TElement[]>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision<TElement>))) return;
        __registry.Node(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision`1", new global::System.Type[] { typeof(TElement) }),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision<TElement> __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(__writer);
            },
            static (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision<TElement>(__reader, default);
            },
            static (global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision<TElement> __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1(__visitor);
            },
            default);
        // Frame ids are registered under the same name the display table uses.
        __registry.Enum<EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.Array<TElement>();
        __registry.Dictionary<EnemyFrameId, TElement[]>();
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameCollision_1_0 = new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameCollision`1", "_elements");
}
