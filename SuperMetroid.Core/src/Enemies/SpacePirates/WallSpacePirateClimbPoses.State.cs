/*
 * Registers the record WallSpacePirateClimbPoses with the state graph: a wall side plus five
 * EnemyFrameId poses, from hanging legs to stretched legs. Its writer puts out all six values
 * twice, first under parenthesised argument labels and then under plain labels. The type has no
 * nested nodes, so its visitor does nothing. Registration adds the node, the two enum types it
 * writes, and a catalog naming two shared instances, LeftWall and RightWall. A static field also
 * marks the type with StateGraphCatalogInitializations when its static fields are initialized.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

#pragma warning disable RS1035

namespace SuperMetroid.Core.Enemies.SpacePirates;

partial record WallSpacePirateClimbPoses : IStateGraphNode
{
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "Wall");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "LegsHanging");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_2 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "KneesBending");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_3 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "KneesTucked");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_4 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "LegsPushing");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_5 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "LegsStretched");
    /// <summary>
    /// The parenthesised labels tag the six values as written first in restore order. The plain
    /// labels above tag the own-field copies.
    /// </summary>
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(Wall)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(LegsHanging)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_2 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(KneesBending)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_3 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(KneesTucked)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_4 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(LegsPushing)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_5 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses", "(LegsStretched)");
    /// <summary>
    /// Runs Mark for this type as part of static field initialization, so it happens before any of
    /// this type's static members are first used. The returned bool is kept only here.
    /// </summary>
    static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(WallSpacePirateClimbPoses));

    /// <summary>
    /// Writes twelve fields in two blocks of six: the argument copies, then the own fields through
    /// __StateWriteOwn. Any reader of this record must take them in this order.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(IStateGraphWriter __writer)
    {
        // Counts the six Field/Write pairs that follow. Adding a pose means adding a pair here, in
        // the own block, and in the matching field labels.
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_0);
        __writer.WriteEnum<HorizontalDirection>(Wall);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_1);
        __writer.WriteEnum<EnemyFrameId>(LegsHanging);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_2);
        __writer.WriteEnum<EnemyFrameId>(KneesBending);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_3);
        __writer.WriteEnum<EnemyFrameId>(KneesTucked);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_4);
        __writer.WriteEnum<EnemyFrameId>(LegsPushing);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_5);
        __writer.WriteEnum<EnemyFrameId>(LegsStretched);
        __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(__writer);
    }

    /// <summary>
    /// Writes the wall side and the five pose frames under their plain labels. Restore order reuses
    /// this as its second block.
    /// </summary>
    void __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_0);
        __writer.WriteEnum<HorizontalDirection>(Wall);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_1);
        __writer.WriteEnum<EnemyFrameId>(LegsHanging);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_2);
        __writer.WriteEnum<EnemyFrameId>(KneesBending);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_3);
        __writer.WriteEnum<EnemyFrameId>(KneesTucked);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_4);
        __writer.WriteEnum<EnemyFrameId>(LegsPushing);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses_5);
        __writer.WriteEnum<EnemyFrameId>(LegsStretched);
    }

    /// <summary>
    /// Every value is an enum, so there are no nested nodes to hand the visitor.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(IStateGraphVisitor __visitor)
    {
        return;
    }

    void __StateVisit_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(__visitor);
    }

    /// <summary>
    /// Forwards to the static registration so the same steps can run without an instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, none of the node, enum or catalog registrations
        // below are made by this call.
        if (!__registry.Begin(typeof(WallSpacePirateClimbPoses)))
        {
            return;
        }

        // Unlike the climb state, this node is registered with no packed schema. The reader
        // factory passes the reader and a default second argument to a constructor that reads the
        // fields back.
        __registry.Node<WallSpacePirateClimbPoses>(
            new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses"),
            (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(__writer); },
            static __reader => new WallSpacePirateClimbPoses(__reader, default),
            (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimbPoses(__visitor); });
        // Registers the side enum and the frame enum that the writer uses, so their names are
        // known to the graph.
        __registry.Enum<HorizontalDirection>(
            new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"));
        __registry.Enum<EnemyFrameId>(
            new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        // Lists the two named instances under this type's name. The lambdas are static and read
        // LeftWall and RightWall only when the catalog calls them, not while this method runs.
        __registry.Catalog(
            typeof(WallSpacePirateClimbPoses),
            new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses"),
            new StateGraphCatalogMember("LeftWall", static () => WallSpacePirateClimbPoses.LeftWall),
            new StateGraphCatalogMember("RightWall", static () => WallSpacePirateClimbPoses.RightWall));
    }

}
#pragma warning restore RS1035
