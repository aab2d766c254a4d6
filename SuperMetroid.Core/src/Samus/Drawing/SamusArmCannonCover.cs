/*
 * Models the arm cannon cover as a small set of immutable states: a shared closed value, a shared
 * open value, and opening and closing states that each hold the frame being drawn. Callers read
 * Shown for the frame to draw and OpenOrOpening for the direction of travel. They call Advanced
 * once per frame on an opening or closing cover, and each call returns a new or shared value
 * instead of changing the old one. Equality, hashing and printing are written out in record form,
 * and every state registers with a state graph registry so a cover value can be written, visited
 * and read back.
 */
using System.Text;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Drawing;

internal abstract partial record SamusArmCannonCover : IStateGraphNode {
    /// <summary>The cover frame drawn with the selected weapon, or none while the
    /// cover is closed.</summary>
    internal abstract SamusArmCannonCoverFrame? Shown { get; }

    /// <summary>
    /// True for the open and opening states and false for closed and closing, so a closing cover
    /// still reports a frame through Shown while this is false.
    /// </summary>
    internal abstract bool OpenOrOpening { get; }

    /// <summary>
    /// Each nested record overrides this with its own type. At this level Equals and GetHashCode
    /// look at nothing else, so two stateless states of the same type are equal.
    /// </summary>
    protected virtual Type EqualityContract => typeof(SamusArmCannonCover);

    /// <summary>
    /// A single shared closed value serves every closed cover because the state holds no data.
    /// Closing.Advanced returns it after the last frame.
    /// </summary>
    internal static SamusArmCannonCover Closed { get; } = new ClosedCover();

    /// <summary>
    /// A private shared open value, reached from outside only through Opening.Advanced and through
    /// the catalog entry registered under the name Open.
    /// </summary>
    static SamusArmCannonCover Open { get; } = new OpenCover();

    /// <summary>
    /// Private, so only the nested records can use this constructor.
    /// </summary>
    SamusArmCannonCover() { }

    /// Step one frame in the direction the cover is moving.
    internal virtual SamusArmCannonCover Advanced()
        => throw new InvalidOperationException($"A {GetType().Name} arm cannon cover does not move.");

    /// <summary>
    /// Evaluated during this type's static initialization, which marks the type with
    /// StateGraphCatalogInitializations.
    /// </summary>
    static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusArmCannonCover));

    /// <summary>
    /// ClosedCover and OpenCover call this first when writing in restore order. The base has no
    /// fields, so it only delegates to the own-field writer.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphWriter __writer) {
        // Declares zero fields, since the base record carries no state.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphWriter __writer) {
        // The same empty field set. Opening and Closing write it last, after their Frame entries.
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphVisitor __visitor) {
    }

    /// <summary>
    /// Visiting goes into the base's own part, which has nothing to visit.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(IStateGraphReader __reader) {
        // Reads back the empty field set the writers produce, keeping reader and writer in step.
        __reader.Fields(0);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected SamusArmCannonCover(IStateGraphReader __reader, StateGraphRestore __restore) {
        // Reports the new object to the reader before reading its empty field set. The nested
        // reader constructors run this first and then report the same object again with their own
        // field count.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Explicit interface implementation that forwards to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false the rest is skipped, so repeated calls do not register the
        // nested types again.
        if (!__registry.Begin(typeof(SamusArmCannonCover))) return;
        __registry.Name(typeof(SamusArmCannonCover), new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover"));
        // Registers all four nested states so any of them can appear as a node.
        ClosedCover.__StateRegister(__registry);
        OpenCover.__StateRegister(__registry);
        Opening.__StateRegister(__registry);
        Closing.__StateRegister(__registry);
        // Catalogs the two shared values by name. Each lambda reads its property when invoked and
        // returns the same Closed or Open instance.
        __registry.Catalog(typeof(SamusArmCannonCover), new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover"), new StateGraphCatalogMember("Closed", () => Closed), new StateGraphCatalogMember("Open", () => Open));
    }

    /// <summary>
    /// Follows the record print shape of the type name, " { ", any members, and "}". With no
    /// members printed the result is the name followed by "{ }".
    /// </summary>
    public override string ToString() {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("SamusArmCannonCover");
        stringBuilder.Append(" { ");
        // The extra space goes in only when members were printed, so a memberless record prints as
        // name plus "{ }".
        if (PrintMembers(stringBuilder)) {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) => false;

    /// <summary>
    /// Hashes only the runtime type, which matches Equals at this level.
    /// </summary>
    public override int GetHashCode() => EqualityComparer<Type>.Default.GetHashCode(EqualityContract);

    /// <summary>
    /// True for the same reference, or for a non-null value with the same EqualityContract. A null
    /// other returns false before EqualityContract is read, and the nested Equals rely on this
    /// before they compare Frame.
    /// </summary>
    public virtual bool Equals(SamusArmCannonCover? other)
            => (object)this == other || ((object?)other is not null && EqualityContract == other.EqualityContract);

    /// <summary>
    /// Copy constructor for the record shape. There is no base state to copy.
    /// </summary>
    protected SamusArmCannonCover(SamusArmCannonCover original) { }

    sealed partial record ClosedCover : SamusArmCannonCover, IStateGraphNode {
        /// <summary>
        /// ClosedCover does not override Advanced, so advancing it throws the base
        /// InvalidOperationException. OpenCover behaves the same way.
        /// </summary>
        protected override Type EqualityContract => typeof(ClosedCover);

        /// <summary>
        /// A closed cover draws no cover frame.
        /// </summary>
        internal override SamusArmCannonCoverFrame? Shown => null;
        internal override bool OpenOrOpening => false;

        /// <summary>
        /// Restore order writes the empty base part first and then the empty ClosedCover part.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(IStateGraphWriter __writer) {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(IStateGraphWriter __writer) {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(IStateGraphVisitor __visitor) {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(IStateGraphVisitor __visitor) {
            __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(__visitor);
        }

        public ClosedCover() { }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ClosedCover(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore) {
            // Runs after the base reader constructor has already reported the object and read its
            // empty set, then reads ClosedCover's own empty set.
            __reader.Created(this);
            __reader.Fields(0);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers a writer, a factory that builds a ClosedCover from a reader, and a visitor for
        /// this node type. The new modifier hides the base static method of the same name.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(ClosedCover))) return;
            __registry.Node<ClosedCover>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+ClosedCover"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(__writer);
            }, (__reader) => new ClosedCover(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_ClosedCover(__visitor);
            });
        }

        /// <summary>
        /// Yields "ClosedCover { }" because no members print.
        /// </summary>
        public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ClosedCover");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Any two ClosedCover values are equal, since base.Equals compares only the type.
        /// </summary>
        public bool Equals(ClosedCover? other) => (object)this == other || base.Equals(other);

        ClosedCover(ClosedCover original)
            : base(original) {
        }
    }

    sealed partial record OpenCover : SamusArmCannonCover, IStateGraphNode {
        protected override Type EqualityContract => typeof(OpenCover);

        /// <summary>
        /// At rest the open cover still draws its fully open frame.
        /// </summary>
        internal override SamusArmCannonCoverFrame? Shown => SamusArmCannonCoverFrame.FullyOpen;
        internal override bool OpenOrOpening => true;

        /// <summary>
        /// Same layout as ClosedCover: the empty base part, then the empty OpenCover part.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(IStateGraphWriter __writer) {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(IStateGraphWriter __writer) {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(IStateGraphVisitor __visitor) {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(IStateGraphVisitor __visitor) {
            __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(__visitor);
        }

        public OpenCover() { }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private OpenCover(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore) {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Mirrors ClosedCover's registration, with a factory that builds an OpenCover.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(OpenCover))) return;
            __registry.Node<OpenCover>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+OpenCover"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(__writer);
            }, (__reader) => new OpenCover(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_OpenCover(__visitor);
            });
        }

        public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("OpenCover");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// All OpenCover values compare equal, so the shared Open matches any other OpenCover.
        /// </summary>
        public bool Equals(OpenCover? other) => (object)this == other || base.Equals(other);

        OpenCover(OpenCover original)
            : base(original) {
        }
    }

    /// <exception cref="InvalidOperationException">
    /// When the held <see cref="SamusArmCannonCoverFrame"/> enumeration value is
    /// not defined.
    /// </exception>
    internal sealed partial record Opening(SamusArmCannonCoverFrame Frame) : SamusArmCannonCover, IStateGraphNode {
        protected override Type EqualityContract => typeof(Opening);

        /// <summary>
        /// While the cover moves, the frame shown is the held Frame itself.
        /// </summary>
        internal override SamusArmCannonCoverFrame? Shown => Frame;
        internal override bool OpenOrOpening => true;

        /// <summary>
        /// Steps toward open. SlightlyOpen becomes a new Opening at HalfOpen, and HalfOpen or
        /// FullyOpen lands on the shared Open. From SlightlyOpen two calls reach Open, and an
        /// Opening already at FullyOpen reaches it in one. A value outside the three frames throws.
        /// </summary>
        internal override SamusArmCannonCover Advanced() => Frame switch {
            SamusArmCannonCoverFrame.SlightlyOpen => new Opening(SamusArmCannonCoverFrame.HalfOpen),
            SamusArmCannonCoverFrame.HalfOpen or SamusArmCannonCoverFrame.FullyOpen => Open,
            _ => throw new InvalidOperationException(
                $"Undefined arm cannon cover frame {Frame}.")
        };

        /// <summary>
        /// Writes Frame twice: first under the "(Frame)" argument field, then under the "Frame"
        /// property field, and last the base's empty field set. The registered writer emits an
        /// Opening in this order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening_0);
            __writer.WriteEnum(Frame);
            __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__writer);
        }

        /// <summary>
        /// The own part is one field, the Frame property, written as an enum.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening_0);
            __writer.WriteEnum(Frame);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(IStateGraphVisitor __visitor) {
        }

        /// <summary>
        /// Visits the base part first and then the Opening part, and neither has anything to visit.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(IStateGraphVisitor __visitor) {
            __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Along with the node, registers the SamusArmCannonCoverFrame enum under its full name,
        /// since Frame is written with WriteEnum.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(Opening))) return;
            __registry.Node<Opening>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Opening"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(__writer);
            }, (__reader) => new Opening(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening(__visitor);
            });
            __registry.Enum<SamusArmCannonCoverFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame"), false);
        }

        public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Opening");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Appends "Frame = " and the enum name, with a comma only if the base printed something.
        /// It returns true so ToString adds the closing space, giving for example "Opening { Frame
        /// = HalfOpen }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Frame = ");
            builder.Append(Frame.ToString());
            return true;
        }

        /// <summary>
        /// Combines the type hash with the Frame hash, so equal Opening values hash alike.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<SamusArmCannonCoverFrame>.Default.GetHashCode(Frame);

        /// <summary>
        /// Requires the same type and the same Frame. base.Equals returns false on null before
        /// other.Frame is read.
        /// </summary>
        public bool Equals(Opening? other) => (object)this == other || base.Equals(other) && EqualityComparer<SamusArmCannonCoverFrame>.Default.Equals(Frame, other.Frame);

        /// <summary>
        /// Copies Frame, the only state this record adds.
        /// </summary>
        Opening(Opening original)
            : base(original) {
            Frame = original.Frame;
        }

        /// <summary>
        /// Lets callers match positionally, as in Opening(var frame).
        /// </summary>
        public void Deconstruct(out SamusArmCannonCoverFrame Frame) {
            Frame = this.Frame;
        }

        /// <summary>
        /// Field descriptor for the Frame property. The parenthesized name on the next line labels
        /// the same value as the positional constructor argument.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening_0 = new StateGraphField("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Opening", "Frame");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Opening_0 = new StateGraphField("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Opening", "(Frame)");
    }

    /// <exception cref="InvalidOperationException">
    /// When the held <see cref="SamusArmCannonCoverFrame"/> enumeration value is
    /// not defined.
    /// </exception>
    internal sealed partial record Closing(SamusArmCannonCoverFrame Frame) : SamusArmCannonCover, IStateGraphNode {
        protected override Type EqualityContract => typeof(Closing);

        internal override SamusArmCannonCoverFrame? Shown => Frame;
        /// <summary>
        /// False while closing, though Shown still reports the current frame until the cover
        /// reaches Closed.
        /// </summary>
        internal override bool OpenOrOpening => false;

        /// <summary>
        /// Steps toward closed one frame at a time: FullyOpen to HalfOpen to SlightlyOpen, then the
        /// shared Closed. From FullyOpen three calls reach Closed, and undefined frames throw.
        /// </summary>
        internal override SamusArmCannonCover Advanced() => Frame switch {
            SamusArmCannonCoverFrame.FullyOpen => new Closing(SamusArmCannonCoverFrame.HalfOpen),
            SamusArmCannonCoverFrame.HalfOpen => new Closing(SamusArmCannonCoverFrame.SlightlyOpen),
            SamusArmCannonCoverFrame.SlightlyOpen => Closed,
            _ => throw new InvalidOperationException(
                $"Undefined arm cannon cover frame {Frame}.")
        };

        /// <summary>
        /// Same layout as Opening: Frame under its argument field, again under its property field,
        /// then the empty base set.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing_0);
            __writer.WriteEnum(Frame);
            __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing_0);
            __writer.WriteEnum(Frame);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(IStateGraphVisitor __visitor) {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(IStateGraphVisitor __visitor) {
            __StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Mirrors Opening's registration, including the frame enum.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(Closing))) return;
            __registry.Node<Closing>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Closing"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(__writer);
            }, (__reader) => new Closing(__reader, default), (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing(__visitor);
            });
            __registry.Enum<SamusArmCannonCoverFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame"), false);
        }

        public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Closing");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Prints for example "Closing { Frame = SlightlyOpen }".
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) {
            if (base.PrintMembers(builder)) {
                builder.Append(", ");
            }
            builder.Append("Frame = ");
            builder.Append(Frame.ToString());
            return true;
        }

        /// <summary>
        /// Same combining scheme as Opening. An Opening and a Closing at the same frame still never
        /// compare equal, because their EqualityContract differs.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<SamusArmCannonCoverFrame>.Default.GetHashCode(Frame);

        /// <summary>
        /// Requires the same type and the same Frame.
        /// </summary>
        public bool Equals(Closing? other) => (object)this == other || base.Equals(other) && EqualityComparer<SamusArmCannonCoverFrame>.Default.Equals(Frame, other.Frame);

        Closing(Closing original)
            : base(original) {
            Frame = original.Frame;
        }

        public void Deconstruct(out SamusArmCannonCoverFrame Frame) {
            Frame = this.Frame;
        }

        /// <summary>
        /// These descriptors mirror Opening's but name the Closing type.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing_0 = new StateGraphField("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Closing", "Frame");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Drawing_SamusArmCannonCover_Closing_0 = new StateGraphField("SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover+Closing", "(Frame)");
    }
}
