/*
 * Models Kraid's run as a closed family of state objects and teaches a state-graph serializer how
 * to save, restore, walk and register each of them. KraidStageRun is the abstract root: Rising and
 * Sunk carry only a phase, while the abstract Risen carries the head, and its sealed kinds
 * Fighting, Growing and Dying add their own phase and a ShotsCollide answer. Code that acts on a
 * state calls RunWith, which hands the concrete object to the matching Run overload of an
 * IKraidStageRunner. Each concrete kind registers a node whose writer emits constructor arguments
 * first, then its own field block, then each ancestor's block. Registering the root registers all
 * six kinds.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Kraid;

// ---------------------------------------------------------------------------
// Kraid's run, modelled as a closed sum of states. The owner steps from
// Rising (before the head is loose) to Risen (the head with its hitbox), and
// Risen subdivides into three sub-kinds: Fighting, Growing, and Dying; Sunk
// ends the run. The head exists only under Risen: the type tree itself
// enforces that, with no parallel optional members. Each state records its
// own phase.
// ---------------------------------------------------------------------------
public abstract partial class KraidStageRun : IStateGraphNode
{
    /// <summary>
    /// Private protected lets only derived types in this same assembly call this constructor, so
    /// code outside the assembly cannot add a new kind of run.
    /// </summary>
    private protected KraidStageRun()
    {
    }

    // Visit the runner with the run's own kind.
    internal abstract void RunWith( IKraidStageRunner runner );

    /// <summary>
    /// Base step of the restore-order chain, called first by Risen's restore-order writer; the root
    /// has no fields, so it only emits its own empty block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphWriter __writer )
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
    }

    /// <summary>
    /// Writes an empty field block with a count of 0. The read side takes a matching Fields(0) in
    /// the restore constructor and in RestoreOwn, so if a field is ever added here the counts on
    /// both sides must change together.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphWriter __writer )
    {
        __writer.Fields( 0 );
    }

    /// <summary>
    /// Emits the same empty block as WriteOwn; the concrete kinds call this variant last, after
    /// their own block and Risen's, when they write their full chain.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphWriter __writer )
    {
        __writer.Fields( 0 );
    }

    /// <summary>
    /// The root owns no child objects, so there is nothing to report to the visitor.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphVisitor __visitor )
    {
    }

    /// <summary>
    /// Walks the root level. Each kind's visit method reaches this first, directly or through
    /// Risen, so inherited levels are always visited before a subclass's own children.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphVisitor __visitor )
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __visitor );
    }

    /// <summary>
    /// Read-side mirror of WriteOwn for the root, taking a block with a field count of zero.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( IStateGraphReader __reader )
    {
        __reader.Fields( 0 );
    }

    /// <summary>
    /// Restore constructor that the registered factories reach through each kind's constructor
    /// chain. It hands the new object to the reader through Created before reading anything, then
    /// reads the root's empty block. SetsRequiredMembers tells the compiler that callers of this
    /// constructor need not set any required members.
    /// </summary>
    [SetsRequiredMembers]
    protected KraidStageRun( IStateGraphReader __reader, StateGraphRestore __restore )
    {
        __reader.Created( this );
        __reader.Fields( 0 );
    }

    /// <summary>
    /// Explicit interface implementation that routes a description request to the static
    /// registration. Each nested kind relists IStateGraphNode and supplies its own, so a call
    /// through the interface reaches the registration of the object's most derived kind.
    /// </summary>
    void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
    /// <summary>
    /// When Begin returns false the method returns at once, without naming the root or touching any
    /// nested kind.
    /// </summary>
    internal static void __StateRegister( IStateGraphRegistry __registry )
    {
        if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun ) ) )
        {
            return;
        }

        // The root is abstract and is only named here: it gets no writer, factory or visitor. Only
        // concrete kinds register a node.
        __registry.Name( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun ), new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun", Array.Empty<Type>() ) );


        // Registering the root therefore makes every state kind known to the registry; the
        // Fighting, Growing and Dying registrations shown do not register Risen themselves.
        Rising.__StateRegister( __registry );
        Risen.__StateRegister( __registry );
        Fighting.__StateRegister( __registry );
        Growing.__StateRegister( __registry );
        Dying.__StateRegister( __registry );
        Sunk.__StateRegister( __registry );
    }

    // The rising stage before the head is loose. It holds the rise phase.
    public sealed partial class Rising : KraidStageRun, IStateGraphNode
    {
        /// <summary>
        /// No head argument exists here; a head is first supplied when one of the Risen kinds is
        /// constructed.
        /// </summary>
        public Rising( KraidRisePhase phase )
            => Phase = phase;

        /// <summary>
        /// The internal setter lets code in this assembly advance the rise phase on the same object
        /// rather than building a new Rising.
        /// </summary>
        public KraidRisePhase Phase { get; internal set; }

        /// <summary>
        /// Double dispatch: inside Rising the static type of this is Rising, so the compiler binds
        /// the Rising overload of Run.
        /// </summary>
        internal override void RunWith( IKraidStageRunner runner )
            => runner.Run( this );

        /// <summary>
        /// Writes in the order the reading side must consume it: one constructor-argument field
        /// labelled (phase) holding the enum value, then Rising's own empty block, then the root's
        /// empty block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( IStateGraphWriter __writer )
        {
            __writer.Fields( 1 );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising_0 );
            __writer.WriteEnum( Phase );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
        }

        /// <summary>
        /// Rising has no fields beyond its constructor argument, so its own block is empty.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( IStateGraphWriter __writer )
        {
            __writer.Fields( 0 );
        }

        /// <summary>
        /// The phase goes out through WriteEnum rather than as a child node, so there is nothing to
        /// report here.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( IStateGraphVisitor __visitor )
        {
        }

        /// <summary>
        /// Visits the root level first, then Rising's own, empty, level.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( __visitor );
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// The new modifier hides the root's static method of the same name. Rising registers as a
        /// node with its restore-order writer, a factory that calls the restore constructor with a
        /// default StateGraphRestore, and its visit method.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Rising ) ) )
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Rising>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Rising", Array.Empty<Type>() ), static ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( __writer ), static __reader => new global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Rising( __reader, default ), static ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising( __visitor ), null );
            // The rise phase enum is registered together with Rising because Rising writes its
            // Phase with WriteEnum.
            __registry.Enum<KraidRisePhase>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidRisePhase", Array.Empty<Type>() ), false );
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Rising", "Phase" );
        /// <summary>
        /// Label for the phase when it is written as a constructor argument; the parentheses set
        /// argument labels apart from property labels such as Phase.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Rising_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Rising", "(phase)" );
    }

    // The base of every kind whose head is loose: Fighting, Growing, and Dying
    // each carry the head and subdivide with their own phase.
    public abstract partial class Risen : KraidStageRun, IStateGraphNode
    {
        /// <summary>
        /// Each Risen kind answers whether shots hit it right now: Fighting and Growing always
        /// answer true, and Dying's answer depends on its phase.
        /// </summary>
        internal abstract bool ShotsCollide { get; }

        /// <summary>
        /// Head is a get-only property, so it can be assigned only here or in the restore
        /// constructor and never changes for the life of the object.
        /// </summary>
        private protected Risen( KraidRisenHead head )
            => Head = head;

        // The loose head with its hitbox.
        public KraidRisenHead Head { get; }


        /// <summary>
        /// Chains the root first and then Risen's Head block. The concrete kinds do not call this;
        /// they write their full chain themselves through the OwnAll variants.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphWriter __writer )
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __writer );
        }

        /// <summary>
        /// A block of one field: the Head label followed by the head object.
        /// </summary>
        protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphWriter __writer )
        {
            __writer.Fields( 1 );
            __writer.Field( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0 );
            __writer.Write( Head );
        }

        /// <summary>
        /// Same output as WriteOwn; the concrete kinds call this one for the inherited part of
        /// their chain, after their own block.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphWriter __writer )
        {
            __writer.Fields( 1 );
            __writer.Field( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0 );
            __writer.Write( Head );
        }

        /// <summary>
        /// Reports the head as a child under the Head label, so a walk of the graph goes on into
        /// the head object.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphVisitor __visitor )
        {
            __visitor.Child( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0, Head );
        }

        /// <summary>
        /// Root level first, then Head. Fighting, Growing and Dying call this before they visit
        /// their own head field.
        /// </summary>
        protected void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __visitor );
        }

        /// <summary>
        /// Read side for an object that already holds its head: it takes the one-field block and
        /// passes the existing Head to Fixed, since a get-only property cannot be reassigned
        /// outside a constructor.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( IStateGraphReader __reader )
        {
            __reader.Fields( 1 );
            __reader.Field( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0 );
            __reader.Fixed(  Head );
        }

        /// <summary>
        /// The base restore constructor runs first and takes the root's empty block. This one then
        /// hands the object to Created and reads the one-field Head block, which must happen in a
        /// constructor because Head has no setter.
        /// </summary>
        [SetsRequiredMembers]
        protected Risen( IStateGraphReader __reader, StateGraphRestore __restore )
            : base( __reader, __restore )
        {
            __reader.Created( this );
            __reader.Fields( 1 );
            __reader.Field( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0 );
            // The Field label is taken before the value, matching the order in which WriteOwn
            // wrote them.
            Head = __reader.Read<KraidRisenHead>();
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// Risen is abstract, so it is only named; its concrete kinds register their own nodes and
        /// are reached from the root's registration.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Risen ) ) )
            {
                return;
            }

            __registry.Name( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Risen ), new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Risen", Array.Empty<Type>() ) );
        }

        /// <summary>
        /// Label shared by every write, visit and read of Risen's Head.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Risen", "Head" );
    }

    // The fight. It holds the fight phase; shots always collide.
    public sealed partial class Fighting : KraidStageRun.Risen, IStateGraphNode
    {
        /// <summary>
        /// Fighting's own reference to the head, separate from the inherited Head. It is written as
        /// the (head) constructor argument and visited as a child under its own label.
        /// </summary>
        private readonly KraidRisenHead head;
        /// <summary>
        /// Both the base and this class store the head that is passed in, so Head and head start
        /// out as the same reference.
        /// </summary>
        public Fighting( KraidFightPhase phase, KraidRisenHead head )
            : base( head )
        {
            this.head = head;
            Phase = phase;
        }

        /// <summary>
        /// The internal setter lets code in this assembly move through fight phases on this object
        /// without rebuilding it or its head.
        /// </summary>
        public KraidFightPhase Phase { get; internal set; }

        /// <summary>
        /// Binds to the Fighting overload of the runner's Run.
        /// </summary>
        internal override void RunWith( IKraidStageRunner runner )
            => runner.Run( this );

        /// <summary>
        /// True in every fight phase; the answer never looks at Phase.
        /// </summary>
        internal override bool ShotsCollide => true;

        /// <summary>
        /// Writes the two constructor arguments first, phase then head, then Fighting's empty
        /// block, Risen's Head block and the root's empty block. The head therefore appears twice
        /// in the stream, once as an argument and once as Risen's field.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( IStateGraphWriter __writer )
        {
            __writer.Fields( 2 );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_0 );
            __writer.WriteEnum( Phase );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_1 );
            __writer.Write( head );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
        }

        /// <summary>
        /// Fighting's fields travel as constructor arguments, so its own block is empty.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( IStateGraphWriter __writer )
        {
            __writer.Fields( 0 );
        }

        /// <summary>
        /// Reports the private head under the head label. Together with Risen's visit, the visitor
        /// is handed the head once for each of the two fields.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( IStateGraphVisitor __visitor )
        {
            __visitor.Child( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_0, head );
        }

        /// <summary>
        /// Root and Risen's Head first, then Fighting's own head field.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( __visitor );
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// Registers Fighting as a node whose factory calls the restore constructor with a default
        /// StateGraphRestore, along with the fight phase enum that Fighting writes.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Fighting ) ) )
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Fighting>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Fighting", Array.Empty<Type>() ), static ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( __writer ), static __reader => new global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Fighting( __reader, default ), static ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting( __visitor ), null );
            __registry.Enum<KraidFightPhase>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidFightPhase", Array.Empty<Type>() ), false );
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Fighting", "head" );
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Fighting", "Phase" );
        /// <summary>
        /// Argument labels in constructor order, (phase) then (head), used by the restore-order
        /// writer.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Fighting", "(phase)" );
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Fighting_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Fighting", "(head)" );
    }

    // The growth. It holds the growth phase; shots always collide.
    public sealed partial class Growing : KraidStageRun.Risen, IStateGraphNode
    {
        /// <summary>
        /// Growing's own reference to the head; like Fighting's, it is written as the (head)
        /// argument and visited apart from Risen's Head.
        /// </summary>
        private readonly KraidRisenHead head;
        /// <summary>
        /// Stores the same head in the base and here, then sets the growth phase.
        /// </summary>
        public Growing( KraidGrowthPhase phase, KraidRisenHead head )
            : base( head )
        {
            this.head = head;
            Phase = phase;
        }

        /// <summary>
        /// Code in this assembly can step through growth phases on this object without replacing
        /// it.
        /// </summary>
        public KraidGrowthPhase Phase { get; internal set; }

        /// <summary>
        /// Binds to the Growing overload of the runner's Run.
        /// </summary>
        internal override void RunWith( IKraidStageRunner runner )
            => runner.Run( this );

        /// <summary>
        /// Growth never turns collisions off, whatever the phase.
        /// </summary>
        internal override bool ShotsCollide => true;

        /// <summary>
        /// Same layout as Fighting: the (phase) and (head) arguments, Growing's empty block,
        /// Risen's Head block and the root's empty block, in that order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( IStateGraphWriter __writer )
        {
            __writer.Fields( 2 );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_0 );
            __writer.WriteEnum( Phase );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_1 );
            __writer.Write( head );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( IStateGraphWriter __writer )
        {
            __writer.Fields( 0 );
        }

        /// <summary>
        /// Reports the growth state's own head field as a child, after Risen has reported Head.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( IStateGraphVisitor __visitor )
        {
            __visitor.Child( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_0, head );
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( __visitor );
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// Registers Growing with its writer, a factory that calls the restore constructor and its
        /// visitor, then the growth phase enum it writes.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Growing ) ) )
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Growing>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Growing", Array.Empty<Type>() ), static ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( __writer ), static __reader => new global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Growing( __reader, default ), static ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing( __visitor ), null );
            __registry.Enum<KraidGrowthPhase>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidGrowthPhase", Array.Empty<Type>() ), false );
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Growing", "head" );
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Growing", "Phase" );
        /// <summary>
        /// Argument labels in the order the writer emits them: phase first, head second.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Growing", "(phase)" );
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Growing_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Growing", "(head)" );
    }

    // The death. It holds the death phase.
    public sealed partial class Dying : KraidStageRun.Risen, IStateGraphNode
    {
        /// <summary>
        /// Dying's own reference to the head, written as the (head) argument and visited under the
        /// head label.
        /// </summary>
        private readonly KraidRisenHead head;
        /// <summary>
        /// Passes the head to Risen and keeps it here as well, then records the death phase.
        /// </summary>
        public Dying( KraidDeathPhase phase, KraidRisenHead head )
            : base( head )
        {
            this.head = head;
            Phase = phase;
        }

        /// <summary>
        /// ShotsCollide reads this value on every call, so setting Phase takes effect at once. For
        /// example, with Phase set to Sink ShotsCollide returns false, and with any other death
        /// phase it returns true.
        /// </summary>
        public KraidDeathPhase Phase { get; internal set; }

        /// <summary>
        /// Binds to the Dying overload of the runner's Run.
        /// </summary>
        internal override void RunWith( IKraidStageRunner runner )
            => runner.Run( this );

        // Shots collide in every phase but the sink.
        internal override bool ShotsCollide => Phase != KraidDeathPhase.Sink;

        /// <summary>
        /// Writes the (phase) and (head) arguments, Dying's empty block, Risen's Head block and the
        /// root's empty block. ShotsCollide is computed from Phase and is not written.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( IStateGraphWriter __writer )
        {
            __writer.Fields( 2 );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_0 );
            __writer.WriteEnum( Phase );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_1 );
            __writer.Write( head );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( IStateGraphWriter __writer )
        {
            __writer.Fields( 0 );
        }

        /// <summary>
        /// Reports Dying's own head field as a child under the head label.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( IStateGraphVisitor __visitor )
        {
            __visitor.Child( __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_0, head );
        }

        /// <summary>
        /// Root and Risen's Head first, then Dying's own head field.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Risen( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( __visitor );
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// Registers Dying as a node, then the death phase enum it writes with WriteEnum.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Dying ) ) )
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Dying>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Dying", Array.Empty<Type>() ), static ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( __writer ), static __reader => new global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Dying( __reader, default ), static ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying( __visitor ), null );
            __registry.Enum<KraidDeathPhase>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidDeathPhase", Array.Empty<Type>() ), false );
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Dying", "head" );
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Dying", "Phase" );
        /// <summary>
        /// Argument labels for the restore-order writer, phase before head.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Dying", "(phase)" );
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Dying_1 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Dying", "(head)" );
    }

    // The sink after the death. It holds no head, only the sunk phase.
    public sealed partial class Sunk : KraidStageRun, IStateGraphNode
    {
        /// <summary>
        /// Takes no head. Sunk derives from the root and not from Risen, so it has neither Head nor
        /// ShotsCollide.
        /// </summary>
        public Sunk( KraidSunkPhase phase )
            => Phase = phase;

        /// <summary>
        /// The internal setter lets code in this assembly advance the sunk phase on the same
        /// object.
        /// </summary>
        public KraidSunkPhase Phase { get; internal set; }

        /// <summary>
        /// Binds to the Sunk overload of the runner's Run.
        /// </summary>
        internal override void RunWith( IKraidStageRunner runner )
            => runner.Run( this );

        /// <summary>
        /// Same layout as Rising: the (phase) argument, Sunk's own empty block, then the root's
        /// empty block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( IStateGraphWriter __writer )
        {
            __writer.Fields( 1 );
            __writer.Field( __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk_0 );
            __writer.WriteEnum( Phase );
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( __writer );
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __writer );
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( IStateGraphWriter __writer )
        {
            __writer.Fields( 0 );
        }

        /// <summary>
        /// The phase is written as an enum rather than visited, so Sunk reports no children.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( IStateGraphVisitor __visitor )
        {
        }

        /// <summary>
        /// Visits the root level, then Sunk's empty level.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( IStateGraphVisitor __visitor )
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun( __visitor );
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( __visitor );
        }

        void IStateGraphNode.Describe( IStateGraphRegistry __registry ) { __StateRegister( __registry ); }
        /// <summary>
        /// Registers Sunk as a node with its writer, a factory that calls the restore constructor
        /// and its visitor, and then registers the sunk phase enum.
        /// </summary>
        internal static new void __StateRegister( IStateGraphRegistry __registry )
        {
            if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Sunk ) ) )
            {
                return;
            }

            __registry.Node<global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Sunk>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Sunk", Array.Empty<Type>() ), static ( __writer, __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( __writer ), static __reader => new global::SuperMetroid.Core.Bosses.Kraid.KraidStageRun.Sunk( __reader, default ), static ( __value, __visitor ) => __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk( __visitor ), null );
            __registry.Enum<KraidSunkPhase>( new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.KraidSunkPhase", Array.Empty<Type>() ), false );
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Sunk", "Phase" );
        /// <summary>
        /// Label for the phase written as Sunk's only constructor argument.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidStageRun_Sunk_0 = new StateGraphField( "SuperMetroid.Core.Bosses.Kraid.KraidStageRun+Sunk", "(phase)" );
    }
}
