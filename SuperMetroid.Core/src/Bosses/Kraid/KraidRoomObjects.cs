/*
 * Spawns Kraid's terrain-change room objects into a place list passed to the constructor, and
 * records that list in the state graph. Spawn looks up the request's mutation in the change table,
 * resolves its grid block, takes a place, turns it into a TerrainChangeObject and deactivates the
 * block. Writing the state emits the list only as the constructor argument, and visiting walks it
 * as a child.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidRoomObjects : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidRoomObjects))) return;
        __registry.Node<KraidRoomObjects>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomObjects"), (__writer, __value) => {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(__writer);
        }, __reader => new KraidRoomObjects(__reader, default(StateGraphRestore)), (__value, __visitor) => {
            __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(__visitor);
        }, null);
    }

    void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(IStateGraphWriter __writer)
    {
        // Fields: 1
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects_0);
        // places is written only as the constructor argument; the own-field step below writes zero
        // fields.
        __writer.Write(places);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(__writer);
    }
    void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(IStateGraphWriter __writer)
    {
        // Fields: 0
        __writer.Fields(0);
    }
    void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects_0, places);
    }
    void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects(__visitor);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.KraidRoomObjects", "places");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidRoomObjects_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.KraidRoomObjects", "(places)");

    public KraidRoomObjects(RoomObjectPlaceList places) =>
        this.places = places;

    /// <summary>Place a terrain-change object at the requested block and deactivate that block.</summary>
    public void Spawn(RoomLevelData level, RoomObjectSpawnRequest<KraidRoomMutation> request)
    {
        Ensure.NotNull(level);
        // The change is looked up before a place is taken, so the table is consulted even when no
        // place turns out to be available.
        var change = KraidRoomMutationDefinitions.Changes[request.RoomObject];
        var block = level.GridBlock(request.Block);
        var slot = places.Spawn();
        // With no place available, the request is dropped and the block stays active, because
        // deactivation only follows a successful placement.
        if (slot is null) return;
        slot.Block = block;
        slot.Become(new TerrainChangeObject(change));
        level.Deactivate(block);
    }

    /// <summary>
    /// Assigned only in the constructor; its Spawn result decides whether a request gets placed at
    /// all.
    /// </summary>
    private RoomObjectPlaceList places;
}
