/*
 * Two records hook into a state-graph serialization scheme. Each one pins its field keys to a
 * constant type name, writes its positional values through a writer, exposes them to a visitor as
 * children, and registers itself with a registry. Writing runs from the restore-order method into
 * the own-fields method, so every value is written twice: first under the parenthesised argument
 * keys, then under the plain keys. Visiting uses only the plain keys. Registration is guarded by
 * Begin, then declares the node's writer, reader-constructor and visitor callbacks, followed by
 * the collection shapes its properties need.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record SpawnedObjectSheetSource(SpawnedObjectSheetPlan Plan, SpriteSheetSources Sources, IReadOnlyDictionary<string, IReadOnlyList<FrameLookChange>> LookChanges, IReadOnlyDictionary<string, CorpsePicturePlacement> CorpsePictures, IReadOnlySet<string> Empty) : IStateGraphNode
{
    /// <summary>
    /// Fixed name for the node and the owner of every field key below. Renaming the type leaves the
    /// saved name unchanged.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.AssetExtraction.Enemies.SpawnedObjectSheetSource";

    /// <summary>
    /// Each key pairs StateTypeName with a property name. The numeric suffix follows positional
    /// parameter order, from 0 for Plan to 4 for Empty, and the writer and visitor choose keys by
    /// that suffix.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_0 = new StateGraphField(StateTypeName, "Plan");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_1 = new StateGraphField(StateTypeName, "Sources");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_2 = new StateGraphField(StateTypeName, "LookChanges");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_3 = new StateGraphField(StateTypeName, "CorpsePictures");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_4 = new StateGraphField(StateTypeName, "Empty");
    /// <summary>
    /// Parenthesised names mark the constructor-argument copies, which keeps them apart from the
    /// plain field keys above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_0 = new StateGraphField(StateTypeName, "(Plan)");
    /// <summary>
    /// Suffixes 1 to 4 name the same properties as the plain keys with those suffixes, so argument
    /// key n and field key n always carry the same value.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_1 = new StateGraphField(StateTypeName, "(Sources)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_2 = new StateGraphField(StateTypeName, "(LookChanges)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_3 = new StateGraphField(StateTypeName, "(CorpsePictures)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_4 = new StateGraphField(StateTypeName, "(Empty)");

    /// <summary>
    /// Writes the five positional values as constructor arguments, in parameter order, then the
    /// same values again as fields. The node therefore carries two blocks of five.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(IStateGraphWriter __writer)
    {
        // The count must equal the Field/Write pairs that follow. Adding a positional parameter
        // means updating both blocks, the visitor and these counts.
        __writer.Fields(5);
        // The argument pairs follow the record's parameter order: Plan, Sources, LookChanges,
        // CorpsePictures, Empty. Swapping two pairs changes the written layout without changing
        // either key set.
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_0);
        __writer.Write(Plan);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_1);
        __writer.Write(Sources);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_2);
        __writer.Write(LookChanges);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_3);
        __writer.Write(CorpsePictures);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_4);
        __writer.Write(Empty);
        // The plain-keyed block is appended after the argument block, so one written node holds
        // ten Field/Write pairs under two Fields(5) headers.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(__writer);
    }

    /// <summary>
    /// Writes only the plain-keyed block. Here it is reached only through the restore-order method,
    /// which puts the argument block ahead of it.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(IStateGraphWriter __writer)
    {
        // Same count rule as the argument block: five keys and five writes, in the same suffix
        // order.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_0);
        __writer.Write(Plan);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_1);
        __writer.Write(Sources);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_2);
        __writer.Write(LookChanges);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_3);
        __writer.Write(CorpsePictures);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_4);
        __writer.Write(Empty);
    }

    /// <summary>
    /// Visits the same five values as the field block, under the plain field keys rather than the
    /// argument keys.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(IStateGraphVisitor __visitor)
    {
        // Each Child call hands over a plain key with its property value. No argument key is
        // visited, so a traversal reaches each value once rather than twice as in writing.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_0, Plan);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_1, Sources);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_2, LookChanges);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_3, CorpsePictures);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource_4, Empty);
    }

    /// <summary>
    /// Registered as the Node visitor callback. It forwards to the own-visit method, so the visitor
    /// sees exactly the five plain-keyed children.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(__visitor);
    }

    /// <summary>
    /// Running the static registration from an instance means the same Begin check applies whether
    /// registration starts from a value or from the type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin declines the type, nothing below runs, including the collection shapes.
        if (!__registry.Begin(typeof(SpawnedObjectSheetSource)))
        {
            // Returning here skips both the Node declaration and the four shape registrations for
            // this call.
            return;
        }
        // Restore builds the record through its reader-taking constructor. Writing uses the
        // argument-first order above.
        __registry.Node<SpawnedObjectSheetSource>(
            new StateGraphName(StateTypeName),
            (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(writer),
            reader => new SpawnedObjectSheetSource(reader, default(StateGraphRestore)),
            (value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_SpawnedObjectSheetSource(visitor),
            null);
        // Each shape matches a property type. The list shape is needed on its own because
        // LookChanges holds lists as its map values.
        __registry.Sequence<FrameLookChange>();
        // The map shape for LookChanges; the FrameLookChange sequence registered just above covers
        // the lists stored as its values.
        __registry.Map<string, IReadOnlyList<FrameLookChange>>();
        // The map shape for CorpsePictures, keyed by string.
        __registry.Map<string, CorpsePicturePlacement>();
        // The set shape for Empty, whose elements are strings.
        __registry.Set<string>();
    }
}

internal sealed partial record SpawnedSheetShare(InstalledSheet Own, Dictionary<string, InstalledSheet> Common) : IStateGraphNode
{
    /// <summary>
    /// As with the first record, the saved name is a literal, so it stays the same if the type is
    /// renamed or moved.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.AssetExtraction.Enemies.SpawnedSheetShare";

    /// <summary>
    /// Suffix 0 is Own and suffix 1 is Common, the record's parameter order; the writer and visitor
    /// rely on this pairing.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_0 = new StateGraphField(StateTypeName, "Own");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_1 = new StateGraphField(StateTypeName, "Common");
    /// <summary>
    /// Parenthesised argument keys, kept apart from the plain keys above in the same way as the
    /// first record's.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_0 = new StateGraphField(StateTypeName, "(Own)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_1 = new StateGraphField(StateTypeName, "(Common)");

    /// <summary>
    /// Same two-block layout as SpawnedObjectSheetSource: arguments first, then fields, two values
    /// each.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(IStateGraphWriter __writer)
    {
        // Each Fields(2) header is followed by exactly two Field/Write pairs. A new positional
        // parameter needs both blocks, both counts and the visitor updated together.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_0);
        __writer.Write(Own);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_1);
        __writer.Write(Common);
        // Appends the plain-keyed block, giving two headers and four pairs per written node.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(__writer);
    }

    /// <summary>
    /// Writes Own and Common under the plain keys; here it is called only after the argument block
    /// has been written.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_0);
        __writer.Write(Own);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_1);
        __writer.Write(Common);
    }

    /// <summary>
    /// Visits Own and Common under the plain keys only, so each value is reached once.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_0, Own);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare_1, Common);
    }

    /// <summary>
    /// The visitor callback handed to Node; it forwards to the own-visit method.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(__visitor);
    }

    /// <summary>
    /// Describing an instance runs the same guarded static registration as describing the type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin declines the type, neither the node nor the Dictionary shape is registered.
        if (!__registry.Begin(typeof(SpawnedSheetShare)))
        {
            return;
        }
        // Same callback set as the first record: the fixed name, the restore-order writer, the
        // reader-taking constructor, the visitor, and null as the last argument.
        __registry.Node<SpawnedSheetShare>(
            new StateGraphName(StateTypeName),
            (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(writer),
            reader => new SpawnedSheetShare(reader, default(StateGraphRestore)),
            (value, visitor) => value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_SpawnedSheetShare(visitor),
            null);
        // Common is a mutable Dictionary rather than a read-only map, so it takes the Dictionary
        // shape, not Map.
        __registry.Dictionary<string, InstalledSheet>();
    }
}
