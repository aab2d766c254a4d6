/*
 * Models the progress of a sequenced room object as one of four nested subclasses of an abstract
 * base, and makes each kind storable in a state graph. Deciding and RestingUnshown are shared,
 * data-free instances, Playing holds an AnimationPlayer, and Resting is built from a frame. For
 * each kind, the __State write and visit members emit field groups in a fixed order, and a reader
 * constructor consumes them in that same order. Registration starts at the base, reaches every
 * nested kind, and from Playing also reaches AnimationPlayer, naming each closed generic type with
 * its three type arguments.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial class SequencedRoomObjectProgress<TSegment, TFrame, TEvent> : IStateGraphNode where TSegment : struct where TFrame : struct
{
    /// <summary>
    /// Private, so code outside this class cannot create a progress through this constructor; the
    /// nested kinds use it for their ordinary instances.
    /// </summary>
    SequencedRoomObjectProgress() { }

    internal sealed partial class Deciding : SequencedRoomObjectProgress<TSegment, TFrame, TEvent>, IStateGraphNode
    {
        /// <summary>
        /// Shared instance, reachable only through this property because the constructor is
        /// private. A restored graph builds its own Deciding through the reader constructor, and
        /// that object is separate from this one.
        /// </summary>
        internal static Deciding OnNextUpdate { get; } = new();

        Deciding() { }

        /// <summary>
        /// Writes the base group before this class's own group. The reader constructor reads base
        /// then own in the same order, so swapping either side would misalign the stream.
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(__writer);
        }
        void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(IStateGraphWriter __writer)
        {
            // Zero fields: Deciding carries no data, so only an empty group is written.
            __writer.Fields(0);
        }
        void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(IStateGraphVisitor __visitor)
        {
        }
        /// <summary>
        /// Visits base children, then own children. Both are empty, so a visitor finds no children
        /// below a Deciding.
        /// </summary>
        void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(__visitor);
        }

        /// <summary>
        /// Restore path: base(...) runs first and consumes the base group, then this body reports
        /// the object and reads its own empty group, mirroring the write order.
        /// </summary>
        [SetsRequiredMembers]
        Deciding(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Describing any Deciding instance registers its whole type, which is how an instance can
        /// bring the hierarchy into a registry.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            // A false result from Begin ends the call, so the registration below runs only when
            // the registry accepts this type.
            if (!__registry.Begin(typeof(Deciding)))
            {
                return;
            }
            // The name joins the nested-type path, with arity 3, to the three type arguments, so
            // each closed generic form is registered under its own name. The static lambdas route
            // writing, creation from a reader (with a default restore argument) and visiting to
            // the members above.
            __registry.Node<Deciding>(
                new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Deciding", typeof(TSegment), typeof(TFrame), typeof(TEvent)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(__writer), static __reader => new Deciding(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Deciding(__visitor), null);

            // Registering the base also reaches the sibling kinds.
            SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.__StateRegister(__registry);
            __StateRegister(__registry);
        }
    }

    internal sealed partial class Playing : SequencedRoomObjectProgress<TSegment, TFrame, TEvent>, IStateGraphNode
    {
        /// <summary>
        /// The animation player this state holds. It is written to the stream, reported as a child
        /// to visitors, and its type is registered with the graph.
        /// </summary>
        internal AnimationPlayer<TSegment, TFrame, TEvent> Player { get; }

        /// <summary>
        /// Two descriptors: one names the Player property and the other names the (player)
        /// constructor argument, so the same value appears under two labels in the stream.
        /// </summary>
        static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing_0 = new(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Playing", @"Player");
        static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing_0 = new(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Playing", @"(player)");

        public Playing(AnimationPlayer<TSegment, TFrame, TEvent> player)
        {
            // Passed through Ensure.NotNull before it is stored.
            Player = Ensure.NotNull(player);
        }
        /// <summary>
        /// Emits three groups in order: a one-entry argument group holding Player, the own group
        /// holding Player again, then the base's own-all group. A reader must take them in this
        /// order, and Player is written once per group.
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing_0);
            __writer.Write(Player);
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__writer);
        }
        void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing_0);
            __writer.Write(Player);
        }
        void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(IStateGraphVisitor __visitor)
        {
            // Player is the only child reported for this kind.
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing_0, Player);
        }
        void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(IStateGraphVisitor __visitor)
        {
            // Base children first, then Player, which matches the base-before-own order used
            // elsewhere.
            __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Playing)))
            {
                return;
            }
            __registry.Node<Playing>(
                new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Playing", typeof(TSegment), typeof(TFrame), typeof(TEvent)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(__writer), static __reader => new Playing(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Playing(__visitor), null);

            // Player is a child node, so its type is registered before the base and its sibling
            // kinds.
            AnimationPlayer<TSegment, TFrame, TEvent>.__StateRegister(__registry);
            SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.__StateRegister(__registry);
        }
    }

    internal sealed partial class Resting : SequencedRoomObjectProgress<TSegment, TFrame, TEvent>, IStateGraphNode
    {
        /// <summary>
        /// Descriptor naming the (shown) constructor-argument group.
        /// </summary>
        static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting_0 = new StateGraphField(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Resting", @"(shown)");

        public Resting(TFrame shown)
        {
        }

        /// <summary>
        /// Unlike Deciding, this writes its own group first and the base group last. The reader
        /// constructor reads own then base, so the two sides stay aligned.
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__writer);
        }
        void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
        void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(IStateGraphVisitor __visitor)
        {
        }
        void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(__visitor);
        }
        /// <summary>
        /// Chains to the public constructor with a default frame. It then reports the object, reads
        /// the empty own group, and last reads the base group through the restore helper.
        /// </summary>
        [SetsRequiredMembers]
        Resting(IStateGraphReader __reader, StateGraphRestore __restore) : this(default)
        {
            __reader.Created(this);
            __reader.Fields(0);
            __StateRestoreOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__reader);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Resting)))
            {
                return;
            }
            __registry.Node<Resting>(
                new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+Resting", typeof(TSegment), typeof(TFrame), typeof(TEvent)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(__writer), static __reader => new Resting(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_Resting(__visitor), null);

            // Registering the base in turn reaches every nested kind, including this one.
            SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.__StateRegister(__registry);
        }
    }

    internal sealed partial class RestingUnshown : SequencedRoomObjectProgress<TSegment, TFrame, TEvent>, IStateGraphNode
    {
        /// <summary>
        /// Shared instance following the same pattern as Deciding.OnNextUpdate; a restore creates a
        /// distinct object.
        /// </summary>
        internal static RestingUnshown Instance { get; } = new();

        RestingUnshown() { }

        /// <summary>
        /// Base group first, then own, matching the base-then-own reads done by the reader
        /// constructor.
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(__writer);
        }
        void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
        void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(IStateGraphVisitor __visitor)
        {
        }
        void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(__visitor);
        }

        /// <summary>
        /// Restore path: the base constructor consumes the base group, then this body reports the
        /// object and reads the empty own group.
        /// </summary>
        [SetsRequiredMembers]
        RestingUnshown(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(RestingUnshown)))
            {
                return;
            }
            __registry.Node<RestingUnshown>(
                new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3+RestingUnshown", typeof(TSegment), typeof(TFrame), typeof(TEvent)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(__writer), static __reader => new RestingUnshown(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3_RestingUnshown(__visitor), null);

            SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.__StateRegister(__registry);
            __StateRegister(__registry);
        }
    }

    /// <summary>
    /// Write entry for the base. The base holds no data, so its group is empty.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__writer);
    }
    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    /// <summary>
    /// Separate empty group that Playing and Resting write after their own groups. Restoring a
    /// Resting reads it through the restore helper below.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphVisitor __visitor)
    {
    }
    protected void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(__visitor);
    }
    /// <summary>
    /// Reads the group that the own-all writer emits, so the two field counts must stay equal if
    /// base fields are added.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObjectProgress_3(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    /// <summary>
    /// Base restore constructor, used by Deciding and RestingUnshown. It reports the new object to
    /// the reader and reads the empty base group before the subclass body runs.
    /// </summary>
    [SetsRequiredMembers]
    protected SequencedRoomObjectProgress(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    /// <summary>
    /// Entry point for registering the hierarchy: it names the abstract base, then registers each
    /// nested kind, so one call reaches all four.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SequencedRoomObjectProgress<TSegment, TFrame, TEvent>)))
        {
            return;
        }

        // The base gets only a name here, not a node, so no factory or writer is registered for
        // it.
        __registry.Name(typeof(SequencedRoomObjectProgress<TSegment, TFrame, TEvent>), new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.SequencedRoomObjectProgress`3", typeof(TSegment), typeof(TFrame), typeof(TEvent)));
        Deciding.__StateRegister(__registry);
        Playing.__StateRegister(__registry);
        Resting.__StateRegister(__registry);
        RestingUnshown.__StateRegister(__registry);
    }
}
