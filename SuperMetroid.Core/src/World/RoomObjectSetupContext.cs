/*
 * Carries what room object setup needs: the room, defeated bosses, the placement, population
 * loader dependencies and thrown projectile spawners. It is an internal record, and all five
 * properties are required, so an initializer must set each one. The state graph support writes,
 * reads and visits the properties in one order, Room through Thrown. The private reader
 * constructor relies on that order to rebuild an instance without going through the
 * required-member check.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record RoomObjectSetupContext
    : IStateGraphNode
{
    /// <summary>
    /// Keys for the five properties, numbered in the order the write, read and visit methods use.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSetupContext_0 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSetupContext", "Room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSetupContext_1 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSetupContext", "Bosses");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSetupContext_2 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSetupContext", "Place");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSetupContext_3 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSetupContext", "Families");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSetupContext_4 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSetupContext", "Thrown");

    public required RoomObjectRoom Room { get; init; }

    public required IDefeatedBossesReader Bosses { get; init; }

    public required RoomObjectPlace Place { get; init; }

    public required RoomObjectPopulationLoaderDependencies Families { get; init; }

    public required RoomObjectThrownProjectileSpawners Thrown { get; init; }

    /// <summary>
    /// Left empty, because object initializers supply all five required properties.
    /// </summary>
    public RoomObjectSetupContext()
    {
    }

    /// <summary>
    /// The attribute is needed here, because this constructor assigns every required property from
    /// the reader rather than from an initializer.
    /// </summary>
    [SetsRequiredMembers]
    private RoomObjectSetupContext(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers the new instance with the reader before its fields are read, so the object
        // already exists while its children are restored.
        __reader.Created(this);
        // Must match the five declared by the own-field writer, or the counts disagree on read.
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_0);
        // Every Read takes the value that follows the Field key just announced. The sequence
        // mirrors the writer exactly.
        Room = __reader.Read<RoomObjectRoom>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_1);
        Bosses = __reader.Read<IDefeatedBossesReader>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_2);
        Place = __reader.Read<RoomObjectPlace>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_3);
        Families = __reader.Read<RoomObjectPopulationLoaderDependencies>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_4);
        Thrown = __reader.Read<RoomObjectThrownProjectileSpawners>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectSetupContext(IStateGraphWriter __writer)
    {
        // There is no argument block for this record, so the restore order is its own fields
        // alone.
        __StateWriteOwn_SuperMetroid_Core_World_RoomObjectSetupContext(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomObjectSetupContext(IStateGraphWriter __writer)
    {
        // The order written here, Room, Bosses, Place, Families and Thrown, is the order the
        // reader constructor expects.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_0);
        __writer.Write(Room);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_1);
        __writer.Write(Bosses);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_2);
        __writer.Write(Place);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_3);
        __writer.Write(Families);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_4);
        __writer.Write(Thrown);
    }

    private void __StateVisitOwn_SuperMetroid_Core_World_RoomObjectSetupContext(IStateGraphVisitor __visitor)
    {
        // Walks the same five children in write order.
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_0, Room);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_1, Bosses);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_2, Place);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_3, Families);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSetupContext_4, Thrown);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomObjectSetupContext(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomObjectSetupContext(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin returns false, the method returns without adding a node.
        if (!__registry.Begin(typeof(RoomObjectSetupContext)))
        {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.World.RoomObjectSetupContext"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectSetupContext(__writer);
            },
            static __reader =>
            {
                // The read factory builds the record through the private reader constructor with
                // the default restore value.
                return new RoomObjectSetupContext(__reader, default);
            },
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_World_RoomObjectSetupContext(__visitor);
            },
            packedSchema: null);
    }
}
