/*
 * Bundles the services that room objects use: the room view of Samus, defeated bosses, story
 * events, Tourian statue progress, effects, earthquake writing and enemy effects. Callers build it
 * with an object initializer. The required modifiers force six of the seven properties to be set,
 * and TourianStatue may be left unset. The state graph code writes, reads and visits the seven
 * properties in one fixed order, Samus through Enemies. The private reader constructor depends on
 * that order: reordering or adding a property in one method without the others would misalign the
 * stream.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

public sealed partial record RoomObjectServices
    : IStateGraphNode
{
    /// <summary>
    /// One key per property, with names matching the properties. Index 0 to 6 follows the order
    /// used by every write, read and visit below.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_0 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "Samus");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_1 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "Bosses");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_2 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "Events");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_3 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "TourianStatue");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_4 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "RoomFx");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_5 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "Earthquake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectServices_6 = new StateGraphField("SuperMetroid.Core.World.RoomObjectServices", "Enemies");

    public required IRoomSamusAccess Samus { get; init; }

    public required IDefeatedBossesReader Bosses { get; init; }

    public required IStoryEvents Events { get; init; }

    /// <summary>
    /// Not marked required, so an initializer may omit it and it stays null. The write and visit
    /// paths pass it on as it is.
    /// </summary>
    public ITourianStatueProgress TourianStatue { get; init; }

    public required IRoomObjectFx RoomFx { get; init; }

    public required IRoomEarthquakeWriter Earthquake { get; init; }

    public required IRoomObjectEnemyEffects Enemies { get; init; }

    /// <summary>
    /// Empty on purpose. Object initializers set the properties, and the compiler enforces the
    /// required ones.
    /// </summary>
    public RoomObjectServices()
    {
    }

    /// <summary>
    /// The reader sets every property by hand, so the attribute lifts the required-member check
    /// from callers of this constructor.
    /// </summary>
    [SetsRequiredMembers]
    private RoomObjectServices(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the instance to the reader before any field is read, so the object is already
        // known while its children are restored.
        __reader.Created(this);
        // Must equal the count written in the own-field method. Seven here matches the seven Field
        // calls that follow.
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_0);
        // Each Field call announces the key that the next Read belongs to. Swapping any pair here
        // breaks the match with the write order.
        Samus = __reader.Read<IRoomSamusAccess>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_1);
        Bosses = __reader.Read<IDefeatedBossesReader>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_2);
        Events = __reader.Read<IStoryEvents>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_3);
        // May restore null, matching the case where TourianStatue was left unset when written.
        TourianStatue = __reader.Read<ITourianStatueProgress>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_4);
        RoomFx = __reader.Read<IRoomObjectFx>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_5);
        Earthquake = __reader.Read<IRoomEarthquakeWriter>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_6);
        Enemies = __reader.Read<IRoomObjectEnemyEffects>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectServices(IStateGraphWriter __writer)
    {
        // This type has no constructor-argument block, so the restore order is just its own
        // fields.
        __StateWriteOwn_SuperMetroid_Core_World_RoomObjectServices(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomObjectServices(IStateGraphWriter __writer)
    {
        // The order of these Write calls is the contract the reader constructor follows, one Field
        // and one value per property.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_0);
        __writer.Write(Samus);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_1);
        __writer.Write(Bosses);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_2);
        __writer.Write(Events);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_3);
        __writer.Write(TourianStatue);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_4);
        __writer.Write(RoomFx);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_5);
        __writer.Write(Earthquake);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectServices_6);
        __writer.Write(Enemies);
    }

    private void __StateVisitOwn_SuperMetroid_Core_World_RoomObjectServices(IStateGraphVisitor __visitor)
    {
        // Visits the same seven children in the same order, including TourianStatue even when it
        // is null.
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_0, Samus);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_1, Bosses);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_2, Events);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_3, TourianStatue);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_4, RoomFx);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_5, Earthquake);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectServices_6, Enemies);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomObjectServices(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomObjectServices(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin returns at once, so no node is added for this type.
        if (!__registry.Begin(typeof(RoomObjectServices)))
        {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.World.RoomObjectServices"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectServices(__writer);
            },
            static __reader =>
            {
                // Routes graph reads to the private reader constructor, passing the default
                // restore value.
                return new RoomObjectServices(__reader, default);
            },
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_World_RoomObjectServices(__visitor);
            },
            packedSchema: null);
    }
}
