/*
 * Holds the nine per-frame state objects the door transition runner reads, each as a required
 * init-only property, and makes the record a state-graph node. Nine static field descriptors name
 * each property slot, and the restoring constructor, the writer and the visitor all use them in
 * the same order. `__StateRegister` gives the registry a writer delegate, a factory that calls the
 * private restoring constructor, and a visitor delegate. The reader and the writer must agree on
 * the field count and on the order of slots, or a restored record would get its values in the
 * wrong properties.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.World;

/// <summary>
/// The per-frame device state the door transition runner reads; see
/// <see cref="DoorTransitionRunner"/>.
/// </summary>
internal sealed partial record DoorTransitionRunnerDependencies : IStateGraphNode
{
    /// <summary>
    /// Each descriptor pairs this record's full type name with one property name. The suffix from 0
    /// to 8 matches the position of that property in the read, write and visit sequences below.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_0 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "ActorDrawing");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_1 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "Display");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_2 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "EnemyPhase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_3 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "LiquidWaveAndStatueDescent");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_4 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "Clock");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_5 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "FrameBoundary");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_6 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "Sprites");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_7 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "System");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_8 = new StateGraphField("SuperMetroid.Core.World.DoorTransitionRunnerDependencies", "Freeze");

    /// <summary>
    /// `required` means any object initializer using the public constructor must set all nine
    /// properties. After construction, `init` lets no code outside construction replace them.
    /// </summary>
    public required GameplayActorDrawing ActorDrawing { get; init; }

    public required GameplayDisplayState Display { get; init; }

    public required EnemyFramePhase EnemyPhase { get; init; }

    public required LiquidWaveAndStatueDescent LiquidWaveAndStatueDescent { get; init; }

    public required FrameClock Clock { get; init; }

    public required AcceptedFrameBoundary FrameBoundary { get; init; }

    public required SpriteFrameBuffer Sprites { get; init; }

    public required SharedGameState System { get; init; }

    public required GameplayTimeFreeze Freeze { get; init; }

    /// <summary>
    /// Normal construction goes through this constructor plus an object initializer, and the
    /// compiler enforces the required members at that call site.
    /// </summary>
    public DoorTransitionRunnerDependencies()
    {
    }

    /// <summary>
    /// `SetsRequiredMembers` tells the compiler that this constructor assigns every required
    /// property itself, so the registry factory can call it without an object initializer. The
    /// `global::` prefix is needed because, inside this type, the simple name `System` resolves to
    /// the `System` property before the namespace.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private DoorTransitionRunnerDependencies(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is reported to the reader before any child value is read. Then come the
        // field count, then one `Field`/`Read` pair per property.
        __reader.Created(this);
        // This count has to equal the number of `Field`/`Read` pairs below and the `Fields(9)` the
        // writer emits. Adding a property means updating the count, the descriptors, the reader,
        // the writer and the visitor together.
        __reader.Fields(9);
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_0);
        // Each `Read<T>` takes the next value in the order `__StateWriteOwn` wrote it. For
        // example, slot 3, `LiquidWaveAndStatueDescent`, is the fourth value both written and
        // read.
        ActorDrawing = __reader.Read<GameplayActorDrawing>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_1);
        Display = __reader.Read<GameplayDisplayState>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_2);
        EnemyPhase = __reader.Read<EnemyFramePhase>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_3);
        // The `this.` qualifier marks the property explicitly, because its name is the same as its
        // type's name. The same applies to `System` further down, whose name is the same as a
        // namespace.
        this.LiquidWaveAndStatueDescent = __reader.Read<LiquidWaveAndStatueDescent>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_4);
        Clock = __reader.Read<FrameClock>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_5);
        FrameBoundary = __reader.Read<AcceptedFrameBoundary>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_6);
        Sprites = __reader.Read<SpriteFrameBuffer>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_7);
        this.System = __reader.Read<SharedGameState>();
        __reader.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_8);
        Freeze = __reader.Read<GameplayTimeFreeze>();
    }

    /// <summary>
    /// The instance-level description forwards to the static registration, so both paths register
    /// identically.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
        => __StateRegister(registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When `Begin` returns false, the method stops before naming or describing the node.
        if (!__registry.Begin(typeof(DoorTransitionRunnerDependencies))) { return; }
        // The factory passes `default(StateGraphRestore)`, which the restoring constructor accepts
        // but does not use. The final argument to `Node` is null.
        __registry.Node<DoorTransitionRunnerDependencies>(new StateGraphName("SuperMetroid.Core.World.DoorTransitionRunnerDependencies"),
            (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(__writer); return; },
            __reader => new DoorTransitionRunnerDependencies(__reader, default(StateGraphRestore)),
            (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(__visitor); return;
            }, null);
    }

    /// <summary>
    /// The record declares no base type, so writing in restore order is just writing its own nine
    /// fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(IStateGraphWriter __writer)
    {
        // This sequence must mirror the restoring constructor exactly: the same count, then the
        // same descriptor and value for each slot in the same order.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_0);
        __writer.Write(ActorDrawing);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_1);
        __writer.Write(Display);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_2);
        __writer.Write(EnemyPhase);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_3);
        __writer.Write(this.LiquidWaveAndStatueDescent);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_4);
        __writer.Write(Clock);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_5);
        __writer.Write(FrameBoundary);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_6);
        __writer.Write(Sprites);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_7);
        __writer.Write(this.System);
        __writer.Field(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_8);
        __writer.Write(Freeze);
    }

    /// <summary>
    /// Visiting covers only the record's own children, for the same reason the restore-order writer
    /// covers only its own fields.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(__visitor);
    }

    /// <summary>
    /// The visitor reports each property with its descriptor as a child, without serializing it.
    /// The order is the same as in the writer, so a traversal sees the slots in the same sequence
    /// as a write.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_World_DoorTransitionRunnerDependencies(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_0, ActorDrawing);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_1, Display);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_2, EnemyPhase);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_3, this.LiquidWaveAndStatueDescent);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_4, Clock);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_5, FrameBoundary);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_6, Sprites);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_7, this.System);
        __visitor.Child(__StateField_SuperMetroid_Core_World_DoorTransitionRunnerDependencies_8, Freeze);
    }
}
