/*
 * A record for one sprite part of a projectile composition: screen offsets, character, size,
 * depth, an optional palette and two flip flags. In JSON, Depth goes through
 * ActorDepthJsonConverter. The rest lets the state-graph serializer save and restore a part.
 * __StateRegister registers a node with three delegates: a writer, a reader that calls the private
 * restoring constructor, and a visitor. It also registers the ActorDepth enum. Writing and reading
 * both declare eight fields and handle them in the same order, each behind its StateGraphField
 * key, so the two sequences must be changed together whenever a property is added, removed or
 * reordered.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Projectiles;
using System.Collections.Frozen;

/// <summary>One spritemap part of a projectile composition document.</summary>
public sealed partial record class EnemyProjectilePartDocument : IStateGraphNode
{
    public required int OffsetX { get; init; }

    public required int OffsetY { get; init; }

    public required int Character { get; init; }

    public required int Size { get; init; }

    /// <summary>
    /// The converter attribute affects JSON only; the state-graph path writes and reads Depth with
    /// WriteEnum and ReadEnum.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(ActorDepthJsonConverter))]
    public required ActorDepth Depth { get; init; }

    /// <summary>
    /// required forces every initializer to assign Palette, but the int? type still lets that
    /// assigned value be null.
    /// </summary>
    public required int? Palette { get; init; }

    public required bool FlipX { get; init; }

    public required bool FlipY { get; init; }

    /// <summary>
    /// Entry point used by the node's writer delegate; it writes only this type's own fields by
    /// calling the method below.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(IStateGraphWriter __writer)
    {
        // The count declared here must equal the eight Field and write pairs that follow, and also
        // the Fields(8) in the restoring constructor.
        __writer.Fields(8);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_0);
        __writer.WriteScalar<int>(OffsetX);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_1);
        __writer.WriteScalar<int>(OffsetY);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_2);
        __writer.WriteScalar<int>(Character);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_3);
        __writer.WriteScalar<int>(Size);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_4);
        __writer.WriteEnum<ActorDepth>(Depth);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_5);
        // Palette is nullable, so it uses the general Write instead of WriteScalar; the
        // constructor mirrors this with Read<int?>.
        __writer.Write(Palette);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_6);
        __writer.WriteScalar<bool>(FlipX);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_7);
        __writer.WriteScalar<bool>(FlipY);
    }

    /// <summary>
    /// Left empty because every property is an int, bool, enum or nullable int, so no property
    /// refers to another graph node to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(__visitor);
    }

    /// <summary>
    /// Object initializers and JSON deserialization construct parts through this constructor, and
    /// each must still supply every required property.
    /// </summary>
    public EnemyProjectilePartDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the registry's reader delegate call this constructor without an
    /// object initializer, because the constructor assigns all eight required properties itself.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyProjectilePartDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance goes to the reader before any field is read.
        __reader.Created(this);
        // Reads the fields in exactly the order the writer above emits them; reading them in a
        // different order would give a property the wrong value or fail on a key mismatch.
        __reader.Fields(8);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_0);
        OffsetX = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_1);
        OffsetY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_2);
        Character = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_3);
        Size = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_4);
        Depth = __reader.ReadEnum<ActorDepth>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_5);
        Palette = __reader.Read<int?>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_6);
        FlipX = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_7);
        FlipY = __reader.ReadScalar<bool>();
    }

    /// <summary>
    /// Each key pairs the full type name with the property name as a string, so renaming a property
    /// leaves its key unchanged unless the string here is edited too.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "OffsetX");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "OffsetY");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "Character");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_3 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "Size");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_4 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "Depth");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_5 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "Palette");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_6 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "FlipX");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument_7 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument", "FlipY");

    /// <summary>
    /// The interface method forwards to the static registration, so an instance and the type
    /// register the same way.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else is registered, including the ActorDepth enum.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument"), new global::System.Action<global::SuperMetroid.Core.IStateGraphWriter, global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument>(delegate(global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument __value)
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(__writer);
        }), new global::System.Func<global::SuperMetroid.Core.IStateGraphReader, global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument>(delegate(global::SuperMetroid.Core.IStateGraphReader __reader)
        {
            // The reader delegate always builds a fresh instance through the private constructor,
            // passing a default StateGraphRestore.
            global::SuperMetroid.Core.StateGraphRestore __restore = default(global::SuperMetroid.Core.StateGraphRestore);
            return new global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument(__reader, __restore);
        }), new global::System.Action<global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument, global::SuperMetroid.Core.IStateGraphVisitor>(delegate(global::SuperMetroid.AssetExtraction.Enemies.EnemyProjectilePartDocument __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectilePartDocument(__visitor);
        }));
        // ActorDepth is the only enum among the properties, so it is the one extra type registered
        // after the node.
        __registry.Enum<global::SuperMetroid.Core.Assets.ActorDepth>(new StateGraphName("SuperMetroid.Core.Assets.ActorDepth"));
    }
}
