/*
 * Persists EnemyFrameDisplays through the state graph as three fields: the installed frames, the
 * pictured frames and the frame-to-display-frame bindings. The writer emits them in that order
 * with their descriptors, the private constructor reads them back in the same order, and the
 * visitor reports each one as a child. Registration declares the node, the frame enum, the frame
 * set type and the frame-to-frame dictionary. Both hash sets rely on the one HashSet<EnemyFrameId>
 * declaration.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.Core.Enemies.Artwork;

public sealed partial class EnemyFrameDisplays
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of three and the order of frames, pictured frames and bindings must stay
        // identical to the reader's.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_0);
        __writer.Write(_frames);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_1);
        __writer.Write(_pictured);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_2);
        __writer.Write(_displayFrames);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Visits the same three fields under the writer's descriptors.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_0, _frames);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_1, _pictured);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_2, _displayFrames);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(__visitor);
    }

    /// <summary>
    /// Unlike the internal constructor, this one runs no loop over the bindings; it only assigns
    /// what the reader returns.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyFrameDisplays(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any of its sets are read.
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_0);
        _frames = __reader.Read<global::System.Collections.Generic.HashSet<EnemyFrameId>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_1);
        _pictured = __reader.Read<global::System.Collections.Generic.HashSet<EnemyFrameId>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_2);
        // Read last, to match the writer; GetDisplayFrame and TryGetDisplay then look up bindings
        // in this restored dictionary.
        _displayFrames = __reader.Read<global::System.Collections.Generic.Dictionary<EnemyFrameId, EnemyFrameId>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the node and its field types are not declared by this call.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays))) return;
        __registry.Node(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays"),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(__writer);
            },
            static (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays(__reader, default);
            },
            static (global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays(__visitor);
            },
            default);
        __registry.Enum<EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        // One declaration covers both _frames and _pictured, since they share the set type.
        __registry.HashSet<EnemyFrameId>();
        __registry.Dictionary<EnemyFrameId, EnemyFrameId>();
    }

    /// <summary>
    /// The descriptors follow the write order: 0 for installed frames, 1 for pictured frames, 2 for
    /// bindings.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_0 = new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays", "_frames");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_1 = new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays", "_pictured");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EnemyFrameDisplays_2 = new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays", "_displayFrames");
}
