/*
 * Maps every RoomBackgroundTilemap value to its atlas. The public constructor accepts the map only
 * if it is complete, copies it, and Get reads from that copy. For the state graph, the dictionary
 * is written as one field and read back through a private constructor. That restore path assigns
 * the stored dictionary directly and does not repeat the completeness check.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The installed background tilemap sequences keyed by provenance-preserving tilemap identity.</summary>
public sealed partial class RoomBackgroundTilemaps : IStateGraphNode
{
    /// <summary>
    /// Owned by this instance, since it is a copy made in the public constructor or read during
    /// restore.
    /// </summary>
    internal readonly Dictionary<RoomBackgroundTilemap,RoomBackgroundTilemapAtlas> byTilemap;

    public RoomBackgroundTilemaps(IReadOnlyDictionary<RoomBackgroundTilemap,RoomBackgroundTilemapAtlas> byTilemap)
    {
        Ensure.NotNull(byTilemap, nameof(byTilemap));
        var values = Enum.GetValues<RoomBackgroundTilemap>();
        // Both the entry count and the presence of each defined value are checked. For example,
        // with three enum values, three entries where one atlas is null throw, and two non-null
        // entries fail the count test.
        if (byTilemap.Count != values.Length || values.Any(tilemap => !byTilemap.TryGetValue(tilemap, out var atlas) || atlas is null)) throw new InvalidDataException($"Room background catalog requires all {values.Length} background tilemaps with nonnull tilemaps.");
        // The copy keeps later changes to the caller's dictionary from reaching this catalog.
        this.byTilemap=new(byTilemap);
    }

    /// <summary>
    /// Throws for any key not in the map. After the public constructor this can only be a value
    /// outside the defined enum members.
    /// </summary>
    public RoomBackgroundTilemapAtlas Get(RoomBackgroundTilemap tilemap) => byTilemap.TryGetValue(tilemap,out var atlas)? atlas : throw new InvalidDataException($"No installed room background tilemap for {tilemap}.");

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps_0);
        __writer.Write(byTilemap);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps_0, byTilemap);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomBackgroundTilemaps(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is announced to the reader before its single field is read, the same order
        // the writer used.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps_0);
        // The restored dictionary is stored as read, without the count and null checks done in the
        // public constructor.
        byTilemap = __reader.Read<Dictionary<RoomBackgroundTilemap,RoomBackgroundTilemapAtlas>>();
    }

    void IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomBackgroundTilemaps))) return;
        __registry.Node<RoomBackgroundTilemaps>(
            new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemaps"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(__writer),
            static (__reader) => new RoomBackgroundTilemaps(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps(__visitor));
        // The key enum and the dictionary type are registered so that byTilemap can be written and
        // read.
        __registry.Enum<RoomBackgroundTilemap>(new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemap"), false);
        __registry.Dictionary<RoomBackgroundTilemap,RoomBackgroundTilemapAtlas>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemaps_0 = new("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemaps", "byTilemap");
}
