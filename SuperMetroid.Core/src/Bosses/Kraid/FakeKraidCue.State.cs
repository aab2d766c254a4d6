/*
 * Saves, rebuilds and walks the FakeKraidCue cue records through a state graph. One
 * __StateRegister call on the base record registers the base's name and then each of the four
 * cases. Each case registers a node with a write callback, a create callback that calls the reader
 * constructor, and a visit callback. Writing goes through a per-case restore-order method that
 * emits field groups, each begun by writer.Fields with its count. A case's reader constructor
 * reads those groups in the order the write side emits them. No case holds references to other
 * nodes, so every visit method reaches no children.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

partial record FakeKraidCue : IStateGraphNode
{
    partial record Spit : IStateGraphNode
    {
        /// <summary>
        /// Writes a Spit in three groups: Direction as the positional argument under the
        /// parenthesised argument field, then Direction again under its property field, then the
        /// empty group of the base record. Unlike the other three cases, the base group comes last
        /// here rather than first.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit_0);
            __writer.WriteEnum(Direction);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__writer);
        }

        /// <summary>
        /// Own group holds exactly one field, Direction, written as an enum value.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit_0);
            __writer.WriteEnum(Direction);
        }

        /// <summary>
        /// Empty because Direction is an enum and points at no other graph node.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits base-record state before Spit's own, the same base-first order the other cases
        /// use.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(__visitor);
        }

        /// <summary>
        /// Any instance handed to a registry reaches the same type-level setup as the static call.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin returns false once Spit has been started in this registry, so repeated or
            // recursive registration stops here instead of adding a second node.
            if (!__registry.Begin(typeof(Spit))) return;

            __registry.Node<Spit>(
                name: new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+Spit", []),
                write: (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(__writer);
                },
                create: static (__reader) =>
                {
                    // The restore argument is passed as default, so the reader alone supplies the
                    // values.
                    return new Spit(__reader, default);
                },
                visit: (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit(__visitor);
                }
            );
            // Registered with the node because Direction is written as a HorizontalDirection enum
            // value and the registry needs that enum's name.
            __registry.Enum<HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection", []));
        }

        /// <summary>
        /// Labels Direction as a property field of Spit.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit_0 =
            new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+Spit", "Direction");

        /// <summary>
        /// Same owner as the property field, but the parenthesised name keeps the
        /// positional-argument entry distinct from the property entry.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Spit_0 =
            new StateGraphField("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+Spit", "(Direction)");
    }

    partial record ChooseAction : IStateGraphNode
    {
        /// <summary>
        /// The base group is written before the case's own group. This matches the private reader
        /// constructor, which runs the base constructor, reading the base's empty group, before
        /// reading its own empty group. Changing one side alone would misalign the reads.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(IStateGraphWriter __writer)
        {
            // ChooseAction has no fields of its own, so its group count is zero.
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(__visitor);
        }

        /// <summary>
        /// Public constructor for normal use; the reader constructor below is reached through the
        /// registered create callback.
        /// </summary>
        public ChooseAction()
        {
        }

        /// <summary>
        /// SetsRequiredMembers tells the compiler this constructor satisfies any required members,
        /// so no object initializer is needed when create calls it.
        /// </summary>
        [SetsRequiredMembers]
        private ChooseAction(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            // Announces the new instance to the reader before its own group is read.
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ChooseAction))) return;

            __registry.Node<ChooseAction>(
                name: new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+ChooseAction", []),
                write: (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(__writer);
                },
                create: static (__reader) =>
                {
                    return new ChooseAction(__reader, default);
                },
                visit: (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_ChooseAction(__visitor);
                }
            );
        }
    }

    partial record Move : IStateGraphNode
    {
        /// <summary>
        /// Uses the same base-then-own order as ChooseAction; both groups are empty, so a Move
        /// writes two zero-count groups.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(__visitor);
        }

        public Move()
        {
        }

        /// <summary>
        /// Mirrors the write order: the base constructor reads the base group first, then this
        /// constructor reads Move's empty group.
        /// </summary>
        [SetsRequiredMembers]
        private Move(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Move))) return;

            __registry.Node<Move>(
                name: new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+Move", []),
                write: (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(__writer);
                },
                create: static (__reader) =>
                {
                    return new Move(__reader, default);
                },
                visit: (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_Move(__visitor);
                }
            );
        }
    }

    partial record PlayCrySound : IStateGraphNode
    {
        /// <summary>
        /// Uses the same base-then-own order as ChooseAction and Move, giving two zero-count
        /// groups.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(__visitor);
        }

        public PlayCrySound()
        {
        }

        /// <summary>
        /// Reads in the same order PlayCrySound is written: base group through the base
        /// constructor, then its own empty group.
        /// </summary>
        [SetsRequiredMembers]
        private PlayCrySound(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(PlayCrySound))) return;

            __registry.Node<PlayCrySound>(
                name: new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue+PlayCrySound", []),
                write: (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(__writer);
                },
                create: static (__reader) =>
                {
                    return new PlayCrySound(__reader, default);
                },
                visit: (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue_PlayCrySound(__visitor);
                }
            );
        }
    }

    /// <summary>
    /// Private, so only the nested case records can derive from FakeKraidCue; their public
    /// parameterless constructors chain to this one.
    /// </summary>
    private FakeKraidCue()
    {
    }

    /// <summary>
    /// The base record has no fields, so its restore order is just its own empty group.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Spit calls this to append the base group after its own instead of before it.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(__visitor);
    }

    /// <summary>
    /// Read-side counterpart of the base's own-group write; expects a zero-count group.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Kraid_FakeKraidCue(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    [SetsRequiredMembers]
    protected FakeKraidCue(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Each field-less case's reader constructor runs this first, so the base's empty group is
        // read before the case's own.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Same once-only guard as the cases use.
        if (!__registry.Begin(typeof(FakeKraidCue))) return;

        // The abstract base gets only a name, not a node, because create cannot instantiate it.
        __registry.Name(typeof(FakeKraidCue), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.FakeKraidCue", []));
        // Registering every case from here means one call on the base sets up the whole cue set,
        // including the HorizontalDirection enum through Spit.
        Spit.__StateRegister(__registry);
        ChooseAction.__StateRegister(__registry);
        Move.__StateRegister(__registry);
        PlayCrySound.__StateRegister(__registry);
    }
}
