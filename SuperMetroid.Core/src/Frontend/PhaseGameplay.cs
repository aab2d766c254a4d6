/*
 * Models the gameplay session as one of three phase objects: a menu phase with no payload, a phase
 * holding the runtime, and a phase holding a loaded room's gameplay. It also tells a state-graph
 * registry how to name, write, restore and walk each phase. Registration starts at the abstract
 * base, which records only its name and then registers each variant. Writing a payload variant
 * emits its constructor argument first, then its own empty field block, then the base's empty
 * block. Visiting reports the payload as a child, so a graph walk reaches the runtime or the room
 * orchestrator through the phase.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Gameplay-session phase. The discriminated union with payload per
/// variant: <see cref="Frontend"/> carries no content, while
/// <see cref="OfRuntime"/> and <see cref="InRoom"/> carry their
/// orchestrator. <c>PhaseGameplay.InRoom(live)</c> holds the
/// currently-loaded gameplay orchestrator, so consumers can read
/// its live state via pattern-matching instead of
/// nullable-property + boolean-flag pairs.
/// </summary>
/// <remarks>
/// The abstract base's parameterless constructor is private, so
/// derived subtypes can only be declared inside this type.
/// </remarks>
internal abstract partial class PhaseGameplay : IStateGraphNode
{
    private PhaseGameplay() { }

    /// <summary>
    /// The base has no fields, so its part of any write is a single zero-count block from the
    /// method below.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphWriter __writer) { __StateWriteOwn_SuperMetroid_Core_Frontend_PhaseGameplay(__writer); }
    /// <summary>
    /// This method and the next both write a zero count: Frontend reaches the base block through
    /// the restore-order path, while the payload variants call the OwnAll form after their
    /// argument.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphWriter __writer) { __writer.Fields(0); }
    protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphWriter __writer) { __writer.Fields(0); }
    protected void __StateVisitOwn_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphVisitor __visitor) { }
    protected void __StateVisit_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_Core_Frontend_PhaseGameplay(__visitor); }
    /// <summary>
    /// Reads the zero-count block that the base write methods produce.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_PhaseGameplay(IStateGraphReader __reader) { __reader.Fields(0); }
    /// <summary>
    /// Announces the new instance to the reader before consuming the base's empty block; derived
    /// reader constructors chain here, so the base block is read first.
    /// </summary>
    [SetsRequiredMembers]
    protected PhaseGameplay(IStateGraphReader __reader, StateGraphRestore __restore) { __reader.Created(this); __reader.Fields(0); }

    /// <summary>
    /// Routes any instance, of any variant, to the static registration, which registers the whole
    /// hierarchy.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false the method returns at once, so a repeated or recursive
        // registration of the same type stops here.
        if (!__registry.Begin(typeof(PhaseGameplay))) return;
        // Only a name is recorded, with no writer or factory, because the abstract base is never
        // written or built on its own.
        __registry.Name(typeof(PhaseGameplay), new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplay", Type.EmptyTypes));
        Frontend.__StateRegister(__registry);
        OfRuntime.__StateRegister(__registry);
        InRoom.__StateRegister(__registry);
    }

    /// <summary>Idle — showing the main menu; no runtime instance.</summary>
    internal sealed partial class Frontend : PhaseGameplay, IStateGraphNode
    {
        /// <summary>
        /// The private constructor leaves Instance as the only Frontend made in code; a restore
        /// builds its own Frontend through the reader constructor below.
        /// </summary>
        private Frontend() { }

        /// <summary>The singleton frontend gameplay phase.</summary>
        internal static Frontend Instance { get; } = new();

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// `new` hides the base's static of the same name, so each variant keeps its own
        /// registration.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Frontend))) return;
            // The factory builds a fresh Frontend from the reader rather than returning Instance.
            __registry.Node<Frontend>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplay+Frontend", Type.EmptyTypes), (__writer, __value) => { __value.__StateWriteRestoreOrder(__writer); }, __reader => new Frontend(__reader, default), (__value, __visitor) => { __value.__StateVisit(__visitor); });
            // Also lists the static Instance by name with a getter, so the registry can reach the
            // singleton value.
            __registry.Catalog(typeof(Frontend), new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplay+Frontend", Type.EmptyTypes), new StateGraphCatalogMember("Instance", () => Instance));
        }
        /// <summary>
        /// Writes the base's empty block and then its own, which gives two zero-count blocks in
        /// that order.
        /// </summary>
        private void __StateWriteRestoreOrder(IStateGraphWriter __writer) { __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_PhaseGameplay(__writer); __StateWriteOwn(__writer); }
        private void __StateWriteOwn(IStateGraphWriter __writer) { __writer.Fields(0); }
        private void __StateVisitOwn(IStateGraphVisitor __visitor) { }
        private void __StateVisit(IStateGraphVisitor __visitor) { __StateVisit_SuperMetroid_Core_Frontend_PhaseGameplay(__visitor); __StateVisitOwn(__visitor); }
        /// <summary>
        /// Chains to the base first, so the reader takes the base block and then this block,
        /// matching the order written above.
        /// </summary>
        [SetsRequiredMembers]
        private Frontend(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore) { __reader.Created(this); __reader.Fields(0); }
        /// <summary>
        /// The initializer runs with the type's static initialization and marks Frontend with the
        /// catalog; the stored bool is not read in this class.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(Frontend));
    }

    /// <summary>Runtime exists; no room loaded — map or station picker.</summary>
    internal sealed partial class OfRuntime : PhaseGameplay, IStateGraphNode
    {
        /// <summary>
        /// Stores the runtime as given; the property is get-only, so a phase never changes its
        /// runtime after it is built.
        /// </summary>
        public OfRuntime(SuperMetroidRuntime runtime) => Runtime = runtime;
        /// <summary>Long-lived Samus-run shell.</summary>
        internal SuperMetroidRuntime Runtime { get; }
        /// <summary>
        /// This descriptor labels the payload when visiting, while the next one labels the
        /// constructor argument in the written stream.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PhaseGameplay_OfRuntime_0 = new StateGraphField("SuperMetroid.Core.Frontend.PhaseGameplay+OfRuntime", "Runtime");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_PhaseGameplay_OfRuntime_0 = new StateGraphField("SuperMetroid.Core.Frontend.PhaseGameplay+OfRuntime", "(runtime)");

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(OfRuntime))) return;
            __registry.Node<OfRuntime>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplay+OfRuntime", Type.EmptyTypes), (__writer, __value) => { __value.__StateWriteRestoreOrder(__writer); }, __reader => new OfRuntime(__reader, default), (__value, __visitor) => { __value.__StateVisit(__visitor); });
        }
        /// <summary>
        /// The order is a one-field block holding the runtime under the "(runtime)" label, then
        /// this class's empty block, then the base's empty block.
        /// </summary>
        private void __StateWriteRestoreOrder(IStateGraphWriter __writer) { __writer.Fields(1); __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_PhaseGameplay_OfRuntime_0); __writer.Write(Runtime); __StateWriteOwn(__writer); __StateWriteOwnAll_SuperMetroid_Core_Frontend_PhaseGameplay(__writer); }
        private void __StateWriteOwn(IStateGraphWriter __writer) { __writer.Fields(0); }
        /// <summary>
        /// The runtime is reported under the "Runtime" label, not the argument label used when
        /// writing.
        /// </summary>
        private void __StateVisitOwn(IStateGraphVisitor __visitor) { __visitor.Child(__StateField_SuperMetroid_Core_Frontend_PhaseGameplay_OfRuntime_0, Runtime); }
        private void __StateVisit(IStateGraphVisitor __visitor) { __StateVisit_SuperMetroid_Core_Frontend_PhaseGameplay(__visitor); __StateVisitOwn(__visitor); }
    }

    /// <summary>A room is loaded; <see cref="Live"/> is that gameplay orchestrator.</summary>
    internal sealed partial class InRoom : PhaseGameplay, IStateGraphNode
    {
        /// <summary>
        /// Stores the orchestrator as given; the phase holds it for its whole lifetime.
        /// </summary>
        public InRoom(LoadedGameplay live) => Live = live;
        /// <summary>Live gameplay orchestrator for the loaded room.</summary>
        internal LoadedGameplay Live { get; }
        /// <summary>
        /// This descriptor labels Live when visiting, while the next one labels the "(live)"
        /// constructor argument in the written stream.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_PhaseGameplay_InRoom_0 = new StateGraphField("SuperMetroid.Core.Frontend.PhaseGameplay+InRoom", "Live");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_PhaseGameplay_InRoom_0 = new StateGraphField("SuperMetroid.Core.Frontend.PhaseGameplay+InRoom", "(live)");

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(InRoom))) return;
            __registry.Node<InRoom>(new StateGraphName("SuperMetroid.Core.Frontend.PhaseGameplay+InRoom", Type.EmptyTypes), (__writer, __value) => { __value.__StateWriteRestoreOrder(__writer); }, __reader => new InRoom(__reader, default), (__value, __visitor) => { __value.__StateVisit(__visitor); });
        }
        /// <summary>
        /// Follows the same order as OfRuntime: a one-field argument block with Live, then this
        /// class's empty block, then the base's empty block.
        /// </summary>
        private void __StateWriteRestoreOrder(IStateGraphWriter __writer) { __writer.Fields(1); __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_PhaseGameplay_InRoom_0); __writer.Write(Live); __StateWriteOwn(__writer); __StateWriteOwnAll_SuperMetroid_Core_Frontend_PhaseGameplay(__writer); }
        private void __StateWriteOwn(IStateGraphWriter __writer) { __writer.Fields(0); }
        /// <summary>
        /// Exposes Live as the only child, so a graph walk reaches the room orchestrator through
        /// this phase.
        /// </summary>
        private void __StateVisitOwn(IStateGraphVisitor __visitor) { __visitor.Child(__StateField_SuperMetroid_Core_Frontend_PhaseGameplay_InRoom_0, Live); }
        private void __StateVisit(IStateGraphVisitor __visitor) { __StateVisit_SuperMetroid_Core_Frontend_PhaseGameplay(__visitor); __StateVisitOwn(__visitor); }
    }
}
