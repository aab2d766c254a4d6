/*
 * Models a room's ground as a record of wetness plus a flag for dust on dry landings, and keeps
 * shared ground presets with a table that gives each of seven areas one preset. Both types
 * describe themselves to a state graph registry. RoomGround registers a writer, a factory that
 * builds it from a reader, and a visitor. RoomGroundDefinitions registers its table types and
 * exposes its presets as a named catalog. A RoomGround is written as its two values under
 * parenthesized argument names, followed by the same two values under their plain field names.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Rooms;

/// <summary>Ground surface of a room: how wet it is and whether dry
/// landings raise dust.</summary>
public sealed partial record RoomGround(RoomGroundWetness Wetness, bool DryLandingsRaiseDust) : IStateGraphNode
{
    /// <summary>
    /// Labels used when writing: the plain names label the own fields, and the parenthesized ones
    /// label the argument values written first.
    /// </summary>
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomGround_0 = new("SuperMetroid.Core.Rooms.RoomGround", "Wetness");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomGround_1 = new("SuperMetroid.Core.Rooms.RoomGround", "DryLandingsRaiseDust");
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomGround_0 = new("SuperMetroid.Core.Rooms.RoomGround", "(Wetness)");
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomGround_1 = new("SuperMetroid.Core.Rooms.RoomGround", "(DryLandingsRaiseDust)");
    /// <summary>
    /// Writes the argument block and then the own block, so each value appears twice. For Dusty
    /// that is (Wetness)=Dry, (DryLandingsRaiseDust)=true, then Wetness=Dry,
    /// DryLandingsRaiseDust=true.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomGround(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomGround_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomGroundWetness>(Wetness);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomGround_1);
        __writer.WriteScalar<bool>(DryLandingsRaiseDust);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomGround(__writer);
    }
    void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomGround(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomGround_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Rooms.RoomGroundWetness>(Wetness);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomGround_1);
        __writer.WriteScalar<bool>(DryLandingsRaiseDust);
    }
    /// <summary>
    /// The fields are an enum and a bool, so there are no child nodes to visit and the method is
    /// empty.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomGround(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
    }
    void __StateVisit_SuperMetroid_Core_Rooms_RoomGround(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomGround(__visitor);
    }
    /// <summary>
    /// Describing any instance registers the type as a whole, so the registry gets the same entries
    /// whichever instance is asked.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        // Registration stops here when Begin declines the type, before the node or its enum is
        // added.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomGround))) {
            return;
        }
        // Registers three callbacks: one writes an instance in restore order, one builds a new
        // instance from a reader with a default StateGraphRestore, and one visits an instance.
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomGround", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.RoomGround __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomGround(__writer), (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Rooms.RoomGround(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Rooms.RoomGround __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomGround(__visitor));
        // The wetness enum is registered as well, since the writer stores Wetness through
        // WriteEnum.
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomGroundWetness>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomGroundWetness", global::System.Array.Empty<global::System.Type>()), false);
    }
}

internal static partial class RoomGroundDefinitions
{
    /// <summary>
    /// These are shared presets. Because they are records they compare by value, so any ground
    /// equal to Bare matches it even when it is a different instance.
    /// </summary>
    internal static readonly RoomGround Bare = new(RoomGroundWetness.Dry, false);
    internal static readonly RoomGround Dusty = new(RoomGroundWetness.Dry, true);
    internal static readonly RoomGround Wet = new(RoomGroundWetness.Wet, false);
    internal static readonly RoomGround WetWhileRaining = new(RoomGroundWetness.WetWhileRaining, false);
    internal static readonly RoomGround WetBelowWaterline = new(RoomGroundWetness.WetBelowWaterline, false);
    /// <summary>
    /// With indexer-style initializer entries, a repeated key overwrites instead of throwing, so
    /// each AreaId ends with one ground. Norfair and WreckedShip share the Dusty instance.
    /// </summary>
    internal static readonly IdentityTable<AreaId, RoomGround> AreaGrounds = new(new Dictionary<AreaId, RoomGround>
    {
        [AreaId.Crateria] = Bare,
        [AreaId.Brinstar] = Bare,
        [AreaId.Norfair] = Dusty,
        [AreaId.WreckedShip] = Dusty,
        [AreaId.Maridia] = Wet,
        [AreaId.Tourian] = Bare,
        [AreaId.Ceres] = Bare,
    });
    /// <summary>
    /// Static field initializers run in textual order, so Mark is called with this type only after
    /// the presets and AreaGrounds are built.
    /// </summary>
    static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Rooms.RoomGroundDefinitions));
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomGroundDefinitions))) {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Rooms.RoomGroundDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomGroundDefinitions", global::System.Array.Empty<global::System.Type>()));
        // Registers AreaId and the IdentityTable type that holds AreaGrounds before the catalog is
        // listed.
        __registry.Enum<global::SuperMetroid.Core.Progression.AreaId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Progression.AreaId", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Progression.AreaId, global::SuperMetroid.Core.Rooms.RoomGround>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Progression.AreaId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Progression.AreaId", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Progression.AreaId, global::SuperMetroid.Core.Rooms.RoomGround>.__StateRegister(__registry);
        // Each catalog member reads its field through a lambda when that lambda is invoked.
        // Members are listed in name order, not declaration order.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Rooms.RoomGroundDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomGroundDefinitions", global::System.Array.Empty<global::System.Type>()), new[] { new global::SuperMetroid.Core.StateGraphCatalogMember("AreaGrounds", () => AreaGrounds), new global::SuperMetroid.Core.StateGraphCatalogMember("Bare", () => Bare), new global::SuperMetroid.Core.StateGraphCatalogMember("Dusty", () => Dusty), new global::SuperMetroid.Core.StateGraphCatalogMember("Wet", () => Wet), new global::SuperMetroid.Core.StateGraphCatalogMember("WetBelowWaterline", () => WetBelowWaterline), new global::SuperMetroid.Core.StateGraphCatalogMember("WetWhileRaining", () => WetWhileRaining) });
    }
}
