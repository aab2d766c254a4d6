/*
 * Holds nine per-room enemy records, each fixed at construction through required init-only
 * properties, and lets the state-graph registry write, rebuild and walk them. Registration ties
 * the type name to three callbacks: a writer that emits a count of nine and then each property
 * under its descriptor, a private constructor that reads them back in that same order, and a
 * visitor that reports each property as a child. The write list, the read list, the visit list and
 * the descriptor table all run 0 to 8 in one order, so a property that is added or moved changes
 * in all four together.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Beetom;
using SuperMetroid.Core.Enemies.Bull;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.World;

/// <summary>
/// Records evaluated once while rebuilding one room's enemy behavior.
/// </summary>
internal sealed partial class RoomEnemyCompatibility : IStateGraphNode
{
    /// <summary>
    /// Required and init-only, so this and the eight properties below are set once, by an object
    /// initializer or by the reader constructor, and are not reassigned after construction.
    /// </summary>
    public required PowerBombRadiusAfterKill PowerBombRadius { get; init; }

    /// <summary>
    /// Two closed instances of the same generic type; these exact two are registered in
    /// __StateRegister right after this node.
    /// </summary>
    public required PlaceInheritance<BullEnemyState> BullInheritance { get; init; }
    public required PlaceInheritance<BeetomEnemyState> BeetomInheritance { get; init; }

    public required PuyoCeilingTurnFromLastDraw PuyoCeilingTurn { get; init; }

    public required EffectActorPlaces EffectActorPlaces { get; init; }

    public required SharedFadeStepCount FadeStepCount { get; init; }

    public required UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }

    public required YardKickTrackingDistance YardKickDistance { get; init; }

    public required FallingSparkFloorProbe FallingSparkFloorProbe { get; init; }

    /// <summary>
    /// Because every property is required, C# rejects a call to this constructor unless its object
    /// initializer sets all nine.
    /// </summary>
    public RoomEnemyCompatibility()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lifts the required-member check for callers of this constructor, so the
    /// registry's factory can call it with no initializer; the compiler then no longer checks that
    /// each property is assigned here.
    /// </summary>
    [SetsRequiredMembers]
    private RoomEnemyCompatibility(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read; the Field/Read pairs then
        // follow the writer's order, from PowerBombRadius as field 0 through
        // FallingSparkFloorProbe as field 8.
        __reader.Created(this);
        __reader.Fields(9);
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_0);
        PowerBombRadius = __reader.Read<PowerBombRadiusAfterKill>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_1);
        BullInheritance = __reader.Read<PlaceInheritance<BullEnemyState>>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_2);
        BeetomInheritance = __reader.Read<PlaceInheritance<BeetomEnemyState>>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_3);
        PuyoCeilingTurn = __reader.Read<PuyoCeilingTurnFromLastDraw>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_4);
        EffectActorPlaces = __reader.Read<EffectActorPlaces>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_5);
        FadeStepCount = __reader.Read<SharedFadeStepCount>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_6);
        UnauthoredBoostCadence = __reader.Read<UnauthoredBoostCadence>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_7);
        YardKickDistance = __reader.Read<YardKickTrackingDistance>();
        __reader.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_8);
        FallingSparkFloorProbe = __reader.Read<FallingSparkFloorProbe>();
    }

    /// <summary>
    /// Explicit interface implementation: Describe is reachable only through an IStateGraphNode
    /// reference and forwards to the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before registering the node or the two
        // PlaceInheritance types.
        if (!__registry.Begin(typeof(RoomEnemyCompatibility)))
            return;
        // The factory calls the private constructor with a default StateGraphRestore, and the
        // final null fills the last registration argument.
        __registry.Node(new StateGraphName("SuperMetroid.Core.World.RoomEnemyCompatibility"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyCompatibility(__writer);
        }, __reader => new RoomEnemyCompatibility(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_World_RoomEnemyCompatibility(__visitor);
        }, null);
        // Of the nine property types, only these two generic ones are registered from this method.
        PlaceInheritance<BullEnemyState>.__StateRegister(__registry);
        PlaceInheritance<BeetomEnemyState>.__StateRegister(__registry);
    }

    /// <summary>
    /// There are no constructor arguments to write first, so the restore order is just the
    /// own-field block.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyCompatibility(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyCompatibility(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyCompatibility(IStateGraphWriter __writer)
    {
        // The count of nine matches the nine Field/Write pairs below and the Fields(9) call in the
        // constructor.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_0);
        __writer.Write(PowerBombRadius);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_1);
        __writer.Write(BullInheritance);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_2);
        __writer.Write(BeetomInheritance);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_3);
        __writer.Write(PuyoCeilingTurn);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_4);
        __writer.Write(EffectActorPlaces);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_5);
        __writer.Write(FadeStepCount);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_6);
        __writer.Write(UnauthoredBoostCadence);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_7);
        __writer.Write(YardKickDistance);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_8);
        __writer.Write(FallingSparkFloorProbe);
    }
    /// <summary>
    /// Visits reuse the write descriptors in the same 0 to 8 order and write nothing.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyCompatibility(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_0, PowerBombRadius);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_1, BullInheritance);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_2, BeetomInheritance);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_3, PuyoCeilingTurn);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_4, EffectActorPlaces);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_5, FadeStepCount);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_6, UnauthoredBoostCadence);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_7, YardKickDistance);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_8, FallingSparkFloorProbe);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomEnemyCompatibility(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyCompatibility(__visitor);
    }

    /// <summary>
    /// The strings are literal, so renaming a property or the class leaves these names unchanged
    /// unless the strings are edited as well.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_0 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "PowerBombRadius");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_1 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "BullInheritance");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_2 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "BeetomInheritance");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_3 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "PuyoCeilingTurn");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_4 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "EffectActorPlaces");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_5 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "FadeStepCount");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_6 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "UnauthoredBoostCadence");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_7 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "YardKickDistance");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyCompatibility_8 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyCompatibility", "FallingSparkFloorProbe");
}
