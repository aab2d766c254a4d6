/*
 * Holds the fixed data for each Chozo statue site and makes each record readable and writable
 * through the state graph. Each record has nine values: a shade, idle and activated segments, a
 * hand object, the hand block and its behavior, a list of objects to place, an area and an
 * admission value. The Sites table maps each ChozoStatueSite key to one such record. Each record
 * writes its nine values twice through a writer, reports four of them to visitors, and is rebuilt
 * from a reader through the callbacks bound in its __StateRegister. The static class registers the
 * table under the catalog member name "Sites".
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Chozo.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

internal sealed partial record ChozoStatueSiteDefinition(
    PictureShade Shade,
    ChozoStatueSegment Idle,
    ChozoStatueSegment Activated,
    ChozoStatueHandObject Hand,
    Position16<RoomBlocks> HandBlock,
    IReadOnlyList<RoomObjectSpawnRequest<ChozoStatueRoomObject>> PlacedObjects,
    AreaId Area,
    RoomBlockBehavior HandBehavior,
    ChozoHandAdmission Admission) : IStateGraphNode
{
    /// <summary>
    /// Labels named after the nine properties. The own-field write and the visitor tag values with
    /// these.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_0 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Shade");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_1 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Idle");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_2 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Activated");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_3 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Hand");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_4 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"HandBlock");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_5 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"PlacedObjects");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_6 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Area");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_7 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"HandBehavior");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_8 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"Admission");
    /// <summary>
    /// Labels in parentheses, one for each primary-constructor argument. Only the restore-order
    /// write uses them, so its first block of values is tagged by argument rather than by property.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_0 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Shade)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_1 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Idle)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_2 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Activated)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_3 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Hand)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_4 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(HandBlock)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_5 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(PlacedObjects)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_6 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Area)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_7 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(HandBehavior)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_8 =
        new StateGraphField(@"SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition", @"(Admission)");

    /// <summary>
    /// Writer callback handed to the registry. It writes the nine values in primary-constructor
    /// order under the parenthesised argument labels. It then calls __StateWriteOwn, which writes
    /// the same nine values again under the property labels, so one record produces two nine-field
    /// blocks.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(IStateGraphWriter __writer)
    {
        // Announces nine fields, matching the nine Field/Write pairs below. A new record parameter
        // needs a new label, a pair in both write methods, and both counts raised.
        __writer.Fields(9);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_0);
        // Shade, HandBlock and HandBehavior are written with WriteValue, and the four enum-typed
        // properties with WriteEnum. Hand and the PlacedObjects list are written with Write.
        __writer.WriteValue(this.Shade);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_1);
        __writer.WriteEnum(this.Idle);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_2);
        __writer.WriteEnum(this.Activated);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_3);
        __writer.Write(this.Hand);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_4);
        __writer.WriteValue(this.HandBlock);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_5);
        // PlacedObjects is written as a single list value. Its element type is covered by the
        // Sequence registration in __StateRegister.
        __writer.Write(this.PlacedObjects);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_6);
        __writer.WriteEnum(this.Area);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_7);
        __writer.WriteValue(this.HandBehavior);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_8);
        __writer.WriteEnum(this.Admission);
        // Called only after every argument value has been written, so the argument block always
        // comes first and the property block second.
        this.__StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(IStateGraphWriter __writer)
    {
        // Writes the same nine values in the same order as the restore-order write, but tagged
        // with the plain property labels.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_0);
        __writer.WriteValue(this.Shade);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_1);
        __writer.WriteEnum(this.Idle);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_2);
        __writer.WriteEnum(this.Activated);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_3);
        __writer.Write(this.Hand);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_4);
        __writer.WriteValue(this.HandBlock);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_5);
        __writer.Write(this.PlacedObjects);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_6);
        __writer.WriteEnum(this.Area);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_7);
        __writer.WriteValue(this.HandBehavior);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_8);
        __writer.WriteEnum(this.Admission);
    }

    /// <summary>
    /// Reports only Shade, Hand, PlacedObjects and HandBehavior as children. The four enum
    /// properties and HandBlock are written but never passed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_0, this.Shade);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_3, this.Hand);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_5, this.PlacedObjects);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition_7, this.HandBehavior);
    }

    /// <summary>
    /// Visitor callback bound in __StateRegister. It does nothing beyond the own-field visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(__visitor);
    }

    /// <summary>
    /// Interface hook that forwards to the static registration, so describing any one instance
    /// registers the type as a whole.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin gates the whole registration. When it returns false, none of the node, enum or
        // sequence registrations below run for this type.
        if (!__registry.Begin(typeof(ChozoStatueSiteDefinition)))
            return;
        // Binds the node name to three callbacks. The first is the restore-order writer. The
        // second is a reader callback that builds the record through its reader-taking constructor
        // with a default StateGraphRestore. The third is the visitor.
        __registry.Node<ChozoStatueSiteDefinition>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(__writer),
            __reader => new ChozoStatueSiteDefinition(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueSiteDefinition(__visitor));
        // Registers the enum types used by Idle, Activated, Area and Admission. Each Enum call
        // passes the same false flag.
        __registry.Enum<ChozoStatueSegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSegment"),
            false);
        // Position16 and RoomObjectSpawnRequest register through their own static methods. The
        // spawn request type is registered before the sequence over it, which backs the
        // PlacedObjects list.
        Position16<RoomBlocks>.__StateRegister(__registry);
        RoomObjectSpawnRequest<ChozoStatueRoomObject>.__StateRegister(__registry);
        __registry.Sequence<RoomObjectSpawnRequest<ChozoStatueRoomObject>>();
        __registry.Enum<AreaId>(
            new StateGraphName("SuperMetroid.Core.Progression.AreaId"),
            false);
        __registry.Enum<ChozoHandAdmission>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission"),
            false);

    }
}

internal static partial class ChozoStatueSiteDefinitions
{
    /// <summary>
    /// Lookup from statue site to definition, built once during static initialization. It holds two
    /// entries. WreckedShip places one object, a SlopeAccessClosing at its slope access block, and
    /// uses AreaBossDefeated as its admission. LowerNorfair places nothing, uses AreaId.Norfair as
    /// its area, and uses SpaceJumpCollected as its admission.
    /// </summary>
    internal static readonly IdentityTable<ChozoStatueSite, ChozoStatueSiteDefinition> Sites =
        new IdentityTable<ChozoStatueSite, ChozoStatueSiteDefinition>(
            new Dictionary<ChozoStatueSite, ChozoStatueSiteDefinition>
            {
                [ChozoStatueSite.WreckedShip] = new ChozoStatueSiteDefinition(
                    Shade: ChozoAndTubeShades.WreckedShipStatue,
                    Idle: ChozoStatueSegment.WreckedShipIdle,
                    Activated: ChozoStatueSegment.WreckedShipActivated,
                    Hand: ChozoStatueHandObject.WreckedShip,
                    HandBlock: ChozoStatueRoomDefinitions.WreckedShipHandBlock,
                    PlacedObjects:
                    [
                        new RoomObjectSpawnRequest<ChozoStatueRoomObject>(
                            ChozoStatueRoomDefinitions.WreckedShipSlopeAccessBlock,
                            ChozoStatueRoomObject.SlopeAccessClosing),
                    ],
                    Area: AreaId.WreckedShip,
                    HandBehavior: ChozoStatueRoomDefinitions.WreckedShipHandBehavior,
                    Admission: ChozoHandAdmission.AreaBossDefeated),
                [ChozoStatueSite.LowerNorfair] = new ChozoStatueSiteDefinition(
                    Shade: ChozoAndTubeShades.LowerNorfairStatue,
                    Idle: ChozoStatueSegment.LowerNorfairIdle,
                    Activated: ChozoStatueSegment.LowerNorfairActivated,
                    Hand: ChozoStatueHandObject.LowerNorfair,
                    HandBlock: ChozoStatueRoomDefinitions.LowerNorfairHandBlock,
                    PlacedObjects: Array.Empty<RoomObjectSpawnRequest<ChozoStatueRoomObject>>(),
                    Area: AreaId.Norfair,
                    HandBehavior: ChozoStatueRoomDefinitions.LowerNorfairHandBehavior,
                    Admission: ChozoHandAdmission.SpaceJumpCollected),
            });
    /// <summary>
    /// Set for the side effect of calling Mark. Static initializers run in textual order, so Mark
    /// is called after Sites has been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(ChozoStatueSiteDefinitions));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns early when Begin reports false, so the name, key enum, table type and catalog
        // are not registered.
        if (!__registry.Begin(typeof(ChozoStatueSiteDefinitions)))
            return;
        __registry.Name(typeof(ChozoStatueSiteDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinitions"));
        // Registers the key enum and the table type before the catalog entry that refers to them.
        __registry.Enum<ChozoStatueSite>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite"),
            false);
        IdentityTable<ChozoStatueSite, ChozoStatueSiteDefinition>.__StateRegister(__registry);
        __registry.Enum<ChozoStatueSite>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSite"),
            false);
        IdentityTable<ChozoStatueSite, ChozoStatueSiteDefinition>.__StateRegister(__registry);
        // Exposes Sites under the member name "Sites". The lambda reads the static field each time
        // it is called, so it returns the one table built at initialization.
        __registry.Catalog(
            typeof(ChozoStatueSiteDefinitions),
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinitions"),
            [
                new StateGraphCatalogMember("Sites", () => Sites),
            ]);

    }
}
