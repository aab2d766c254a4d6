/*
 * Makes two extraction-side values storable in a state graph: one enemy's sprite sheet record and
 * the key that EnemySpriteFrames uses for its compiled-frame cache. Each type writes its four
 * members twice in a fixed order, first under parenthesized argument-field names and then under
 * bare own-field names. Each type rebuilds itself from a reader through a constructor that takes a
 * StateGraphRestore. Registration goes through __StateRegister, which checks the registry's Begin
 * before adding the node and the collection and enum types its members use. Visitors are shown
 * only members that can hold other nodes.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>One enemy's sprite data as installed data, before slicing.</summary>
/// <param name="Enemy">The enemy this record belongs to.</param>
/// <param name="Sources">The enemy's sprite sheet sources.</param>
/// <param name="LookChanges">Frame look changes, keyed by name.</param>
/// <param name="CorpsePictures">Keyed by the corpse picture's name.</param>
internal sealed partial record EnemySheetSource(
    EnemyDefinitionId Enemy,
    SpriteSheetSources Sources,
    IReadOnlyDictionary<string, IReadOnlyList<FrameLookChange>> LookChanges,
    IReadOnlyDictionary<string, CorpsePicturePlacement> CorpsePictures)
    : IStateGraphNode
{
    /// <summary>
    /// Writes the record for restoring: the field count, then Enemy, Sources, LookChanges and
    /// CorpsePictures under their argument fields, then the own-field block. The stream therefore
    /// carries every member twice, and this order must stay in step with the own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(IStateGraphWriter __writer)
    {
        // The count matches the four Field and Write pairs below. Adding a member means raising it
        // here and in the own-field writer.
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_0);
        // Enemy goes through WriteEnum rather than Write, and it is the one member the visitor
        // skips.
        __writer.WriteEnum<EnemyDefinitionId>(Enemy);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_1);
        __writer.Write(Sources);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_2);
        __writer.Write(LookChanges);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_3);
        __writer.Write(CorpsePictures);
        // Called last, so the argument block always comes before the own-field block.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(__writer);
    }

    /// <summary>
    /// Writes the same four values under the bare member names. In this file it is reached only
    /// from the restore-order writer.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_0);
        __writer.WriteEnum<EnemyDefinitionId>(Enemy);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_1);
        __writer.Write(Sources);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_2);
        __writer.Write(LookChanges);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_3);
        __writer.Write(CorpsePictures);
    }

    /// <summary>
    /// Enemy is left out because an enum value holds no child nodes, so only the three reference
    /// members are walked.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_1, Sources);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_2, LookChanges);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_3, CorpsePictures);
    }

    /// <summary>
    /// Target of the visitor lambda registered below. It adds nothing beyond the own-member visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(__visitor);
    }

    /// <summary>
    /// Describing an instance and registering the type share one path, so both produce the same
    /// registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, neither the node nor the member types below are registered.
        if (!__registry.Begin(typeof(EnemySheetSource)))
        {
            return;
        }

        // The node gets the full type name, a writer that uses the restore-order layout, a factory
        // that rebuilds from the reader, and a visitor.
        __registry.Node<EnemySheetSource>(
            new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(__writer);
            },
            static __reader =>
            {
                // Restoring does not use the positional constructor. Passing a StateGraphRestore
                // value alongside the reader selects the overload that reads the members back.
                return new EnemySheetSource(
                    __reader, default(StateGraphRestore));
            },
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource(__visitor);
            },
            null);
        // Registers the types the members use: the enemy id enum, the list of frame look changes,
        // and the two string-keyed maps.
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
        __registry.Sequence<FrameLookChange>();
        __registry.Map<string, IReadOnlyList<FrameLookChange>>();
        __registry.Map<string, CorpsePicturePlacement>();
    }

    /// <summary>
    /// Argument-field names wrap the member name in parentheses so they stay distinct from the own
    /// fields below, which use the bare name. Every field carries the full type name.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "(Enemy)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "(Sources)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "(LookChanges)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_3 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "(CorpsePictures)");

    /// <summary>
    /// Own-field names are the same bare member names that the visitor passes with each child.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "Enemy");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "Sources");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "LookChanges");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySheetSource_3 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySheetSource", "CorpsePictures");
}

/// <summary>Cache key for a compiled frame: the run of spritemap parts (first index and length), the base tile index and the palette.</summary>
internal readonly partial record struct EnemySpriteFrameRange(int Start, int Count, int Base, int Palette)
    : IStateGraphNode
{
    /// <summary>
    /// Written in the same two-block layout as EnemySheetSource. As a cache key, a memory slice at
    /// offset 8 with 3 parts, base tile 256 and palette 2 becomes (8, 3, 256, 2). Because record
    /// struct equality compares all four values, a later request with the same slice, base and
    /// palette finds the cached frame.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_0);
        __writer.WriteScalar<int>(Start);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_1);
        __writer.WriteScalar<int>(Count);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_2);
        __writer.WriteScalar<int>(Base);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_3);
        __writer.WriteScalar<int>(Palette);
        // Called last, so the four argument values come before the four own-field values.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_0);
        __writer.WriteScalar<int>(Start);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_1);
        __writer.WriteScalar<int>(Count);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_2);
        __writer.WriteScalar<int>(Base);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_3);
        __writer.WriteScalar<int>(Palette);
    }

    /// <summary>
    /// Empty because all four members are ints and there are no child nodes to report.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers only the node itself. The int members need no separate sequence, map or enum
    /// registration.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemySpriteFrameRange)))
        {
            return;
        }

        // The last argument lists eight int fields: the four parenthesized argument fields, then
        // the four own fields, in the order the writers emit them. Changing a writer's fields
        // means changing this text as well.
        __registry.Node<EnemySpriteFrameRange>(
            new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(__writer);
            },
            static __reader =>
            {
                // Rebuilt through the reader overload selected by the StateGraphRestore argument,
                // as with EnemySheetSource.
                return new EnemySpriteFrameRange(
                    __reader, default(StateGraphRestore));
            },
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange(__visitor);
            },
            "SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange{(Start):int;(Count):int;(Base):int;(Palette):int;Start:int;Count:int;Base:int;Palette:int;}");
    }

    /// <summary>
    /// Argument fields for the key, kept apart from the own fields by the parentheses in their
    /// names.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "(Start)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "(Count)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "(Base)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_3 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "(Palette)");

    /// <summary>
    /// Own fields for the key, named exactly as they appear after the argument fields in the
    /// registered layout text.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_0 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "Start");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_1 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "Count");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_2 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "Base");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemySpriteFrameRange_3 = new StateGraphField("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrameRange", "Palette");
}
