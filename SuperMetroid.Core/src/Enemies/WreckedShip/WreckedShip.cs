/*
 * Builds the Wrecked Ship ghost's flicker schedule and defines the treadmill block constants. At
 * type initialization, a static table of timings becomes an immutable, singly linked chain of
 * WreckedShipGhostFlickerStep nodes, and its head is exposed as First. Steps and timings both
 * write, read and visit themselves through the state graph, and each step carries its successor in
 * Next. The treadmill class supplies fixed positions, a block count, two collision types and the
 * two conveyor behaviors.
 */
namespace SuperMetroid.Core.Enemies.WreckedShip;

using SuperMetroid.Core.Rooms.LevelData;

public sealed partial class WreckedShipGhostFlickerStep : IStateGraphNode
{
    /// <summary>
    /// Duration and Visibility are written, but only Next is visited as a child, since it is the
    /// one field that holds another node.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_0 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep", "Duration");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_1 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep", "Visibility");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_2 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep", "Next");
    /// <summary>
    /// Static initializers run in declaration order, so this marking happens before First is
    /// scheduled from the timing table.
    /// </summary>
    private static readonly global::System.Boolean __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(WreckedShipGhostFlickerStep));
    /// <summary>
    /// Built once from WreckedShipGhostAppearanceDefinitions.FlickerTimings. If that table is
    /// empty, Schedule throws during type initialization, which shows up as a
    /// TypeInitializationException on first use of the type.
    /// </summary>
    public static WreckedShipGhostFlickerStep First { get; } = Schedule(WreckedShipGhostAppearanceDefinitions.FlickerTimings);

    /// <summary>
    /// Copies the timing's two values and links the successor, which is already built. Steps never
    /// change after construction, because all three properties are get-only.
    /// </summary>
    private WreckedShipGhostFlickerStep(WreckedShipGhostFlickerTiming timing, WreckedShipGhostFlickerStep? next)
    {
        this.Duration = timing.Duration;

        this.Visibility = timing.Visibility;

        this.Next = next;
    }


    public Int32 Duration { get; }

    public WreckedShipGhostFlickerVisibility Visibility { get; }

    public WreckedShipGhostFlickerStep? Next { get; }

    /// <summary>
    /// Builds the chain back to front, so each new step can point at the one already made. For
    /// timings A, B, C: index 2 makes C with Next null, index 1 makes B pointing at C, index 0
    /// makes A pointing at B, and A is returned. The last step always ends the chain with a null
    /// Next. The return uses ! because the empty case has already thrown, so the loop has assigned
    /// next at least once.
    /// </summary>
    private static WreckedShipGhostFlickerStep Schedule(IReadOnlyList<WreckedShipGhostFlickerTiming> timings)
    {
        if (timings.Count == 0)
            throw new System.IO.InvalidDataException("The ghost's flicker has no step.");
        WreckedShipGhostFlickerStep? next = null;

        for (var index = timings.Count - 1; index >= 0; index--)
            next = new WreckedShipGhostFlickerStep(timings[index], next);
        return next!;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(__writer);
    }

    /// <summary>
    /// Writes three labelled fields in order. Next goes through Write, the node path, while
    /// Duration and Visibility use the scalar and enum writers. On the last step, Next is null.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_0);
        __writer.WriteScalar(this.Duration);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(this.Visibility);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_2);
        __writer.Write(this.Next);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_2, this.Next);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private WreckedShipGhostFlickerStep(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_0);
        this.Duration = __reader.ReadScalar<global::System.Int32>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_1);
        this.Visibility = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep_2);
        this.Next = __reader.Read<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep>();

    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// After the node itself, registration adds the visibility enum and a catalog entry that
    /// exposes the static First step under the name First. The lambda reads First only when it is
    /// called.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep)))
            return;
        __registry.Node<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(__writer), __reader =>
        new global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep(__reader, default), (global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerStep(__visitor));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility"));
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep"), new global::SuperMetroid.Core.StateGraphCatalogMember("First", () => First));
    }
}

public readonly partial record struct WreckedShipGhostFlickerTiming(Int32 Duration, WreckedShipGhostFlickerVisibility Visibility) : IStateGraphNode
{
    /// <summary>
    /// There are two label pairs: the parenthesized ones for the positional constructor arguments,
    /// and the plain ones for the properties of the same name.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_0 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming", "Duration");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_1 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming", "Visibility");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_0 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming", "(Duration)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_1 = new("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming", "(Visibility)");
    /// <summary>
    /// Writes Duration and Visibility twice, each block with its own count of 2. The first block
    /// holds them as the two constructor arguments, and the own-field writer then writes them again
    /// as the two properties.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_0);
        __writer.WriteScalar(this.Duration);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(this.Visibility);
        this.__StateWriteOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_0);
        __writer.WriteScalar(this.Duration);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(this.Visibility);
    }

    /// <summary>
    /// Empty because both members are plain values, so a timing has no child nodes to report.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// The final string spells out the layout as label:type pairs, arguments first and properties
    /// second, in the same order the writer above emits them.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming)))
            return;
        __registry.Node<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(__writer), __reader =>
        new global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming(__reader, default), (global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_WreckedShip_WreckedShipGhostFlickerTiming(__visitor), "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerTiming{(Duration):int;(Visibility):SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility;Duration:int;Visibility:SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility;}");
        __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility"));
    }
}

internal static partial class WreckedShipTreadmillBlockDefinitions
{
    public const Int32 BlockX = 4;

    public const Int32 BlockY = 9;

    /// <summary>
    /// Evaluates to 56 at compile time.
    /// </summary>
    public const Int32 BlockCount = 7 * 8;

    public const RoomCollisionType IdleCollision = RoomCollisionType.Air;

    public const RoomCollisionType RunningCollision = RoomCollisionType.SpecialAir;

    /// <summary>
    /// Each direction wraps one on-foot conveyor reaction in a reacting block behavior. Both are
    /// built once as static fields and shared.
    /// </summary>
    public static readonly RoomBlockBehavior RightwardsBehavior = RoomBlockBehavior.Reacting(
        SpecialAirReaction.RightwardConveyorOnFoot);

    public static readonly RoomBlockBehavior LeftwardsBehavior = RoomBlockBehavior.Reacting(
        SpecialAirReaction.LeftwardConveyorOnFoot);

    /// <summary>
    /// Registers only a name, since the class holds constants and shared behaviors but no instance
    /// state.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions)))
            return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipTreadmillBlockDefinitions"));
    }
}
