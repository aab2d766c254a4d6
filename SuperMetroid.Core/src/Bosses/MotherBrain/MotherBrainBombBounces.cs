/*
 * Models a bomb's bounce sequence as a closed set of immutable record states, and supplies the
 * state-graph code that writes, visits, restores and registers each state. A bomb starts in the
 * shared FirstFall state. The Bounced property of each Flying state yields the next state: Falling
 * moves to a Bouncing at the first bounce acceleration, and each Bouncing moves to a Bouncing at
 * the following list step, or to Landed when no step follows. Landed is terminal. Each inheritance
 * level writes and restores its own field block, so a level's writer and its restore constructor
 * must declare matching field counts in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.MotherBrain {
internal abstract partial record MotherBrainBombBounces : IStateGraphNode {
/// <summary>
/// Being private, this constructor lets only records nested in this type derive from it, which
/// closes the hierarchy to Flying, Falling, Bouncing and Landed.
/// </summary>
private MotherBrainBombBounces() {
}
/// <summary>
/// The base has no ancestor, so its restore-order write is only its own block.
/// </summary>
protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__writer);
}
protected void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphWriter __writer) {
// Declares an empty field block; the restore constructor below reads Fields(0) at the same point.
__writer.Fields(0);
}
/// <summary>
/// Bouncing calls this block when it writes its ancestors after its own fields.
/// </summary>
protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphWriter __writer) {
__writer.Fields(0);
}
protected void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphVisitor __visitor) {
}
protected void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__visitor);
}
protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(IStateGraphReader __reader) {
__reader.Fields(0);
}
[SetsRequiredMembers]
protected MotherBrainBombBounces(IStateGraphReader __reader, StateGraphRestore __restore) {
// Hands the new instance to the reader before any field is read, then consumes the base's empty
// block; derived restore constructors run this first through their base call.
__reader.Created(this);
__reader.Fields(0);
}
void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}
internal static void __StateRegister(IStateGraphRegistry __registry) {
// Returns early when Begin returns false, which ends the recursion through Describe and the nested
// subtype registrations.
if (!__registry.Begin(typeof(MotherBrainBombBounces))) return;
__registry.Name(
    typeof(MotherBrainBombBounces),
    new StateGraphName(
        "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces", []));
// Registers the subtypes here, so one registration of the base covers all four records.
Flying.__StateRegister(__registry);
Landed.__StateRegister(__registry);
// Catalogs FirstFall under that name, with a static lambda that returns the single shared
// instance.
__registry.Catalog(
    typeof(MotherBrainBombBounces),
    new StateGraphName(
      "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces", []),
    [new StateGraphCatalogMember(
        "FirstFall",
        static () => FirstFall)]);
}
public override string ToString()
{
    StringBuilder builder = new StringBuilder();
    builder.Append("MotherBrainBombBounces");
    builder.Append(" { ");
    // PrintMembers returns false at this level, so the base text is "MotherBrainBombBounces { }"
    // with no extra space.
    if (PrintMembers(builder))
    {
        builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
}
protected virtual bool PrintMembers(StringBuilder builder)
{
    return false;
}
public override int GetHashCode()
{
    // Only the runtime type is hashed at this level, so subtypes without fields, such as Landed,
    // hash the same for every instance.
    return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
}
public virtual bool Equals(MotherBrainBombBounces? other)
{
    // Two values are equal when they are the same reference or have the same EqualityContract;
    // subtypes that have fields also compare those fields.
    return (object)this == (object?)other || (other is not null && EqualityContract == other.EqualityContract);
}
/// <summary>
/// Copy constructor for with-expressions; the base has no state to copy.
/// </summary>
protected MotherBrainBombBounces(MotherBrainBombBounces original)
{
}
/// <summary>
/// The entry state, created once. Its Bounced value is built in Falling's field initializer.
/// </summary>
internal static Flying FirstFall { get; } = new Flying.Falling();
/// <summary>
/// Calls Mark for this type while the static fields initialize.
/// </summary>
private static readonly bool __StateCatalogInitialized =
    StateGraphCatalogInitializations.Mark(
        typeof(MotherBrainBombBounces));
internal abstract partial record Flying : MotherBrainBombBounces, IStateGraphNode
{
    /// <summary>
    /// The state that follows a bounce. Falling returns a stored value, and Bouncing builds a new
    /// one on each read.
    /// </summary>
    internal abstract MotherBrainBombBounces Bounced { get; }
    /// <summary>
    /// Private, so only the nested Falling and Bouncing can derive from Flying.
    /// </summary>
    private Flying()
    {
    }
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphWriter __writer)
    {
        // Writes the base block before Flying's empty block, which is the order Flying's restore
        // constructor reads them.
        base.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__writer);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__writer);
    }
    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphVisitor __visitor)
    {
    }
    protected void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__visitor);
    }
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    /// <summary>
    /// The base constructor has already read the base block, so this reads only Flying's empty
    /// block.
    /// </summary>
    [SetsRequiredMembers]
    protected Flying(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    /// <summary>
    /// Hides the base's static registration. Flying is abstract and gets only a name, and the
    /// concrete Falling and Bouncing register themselves as nodes.
    /// </summary>
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(Flying))) return;
        __registry.Name(
            typeof(Flying),
            new StateGraphName(
                "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying", []));
        Falling.__StateRegister(__registry);
        Bouncing.__StateRegister(__registry);
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("Flying");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public virtual bool Equals(Flying? other)
    {
        // Flying adds no fields, so equality reduces to the base's reference-or-type check.
        return (object)this == (object?)other || base.Equals((MotherBrainBombBounces?)other);
    }
    protected Flying(Flying original)
        : base(original)
    {
    }
    internal sealed partial record Falling : Flying, IStateGraphNode
    {
        /// <summary>
        /// Writes the ancestor blocks first, then Falling's one-field block, which matches the
        /// reading order of the base, Flying and Falling restore constructors.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling_0);
            // Bounced is written with Write, as a graph node, while Bouncing writes its Gravity
            // with WriteValue.
            __writer.Write(
        Bounced);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(IStateGraphVisitor __visitor)
        {
            // Reports Bounced as the visited child under the same field label used when writing.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling_0, Bounced);
        }
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(__visitor);
        }
        /// <summary>
        /// Built when the public constructor runs: a Bouncing at the first step of
        /// BounceAccelerations. The restore constructor assigns the stored value instead.
        /// </summary>
        private readonly MotherBrainBombBounces bounced = new Bouncing(ListStep<SignedEightEight>.FirstOf(MotherBrainBombBounceDefinitions.BounceAccelerations));
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling_0 =
      new StateGraphField(
                        "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying+Falling",
          "Bounced");
        internal override MotherBrainBombBounces Bounced => bounced;
        public Falling()
        {
        }
        [SetsRequiredMembers]
        private Falling(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling_0);
            // Reads the single field in the position where the writer put it, after the Fields(1)
            // count and the Bounced label.
            this.bounced = __reader.Read<MotherBrainBombBounces>();
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Falling))) return;
            // Registers Falling as a concrete node with its name, a writer, a factory that calls
            // the restore constructor with a default StateGraphRestore, a visitor, and null as the
            // last argument.
            __registry.Node<Falling>(
                new StateGraphName(
                    "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying+Falling", []),
                static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(__writer),
                static (__reader) => 
          new Falling(
              __reader,
              default(StateGraphRestore)),
                static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Falling(__visitor),
                null);
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Falling");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        public override int GetHashCode()
        {
            // Combines the hashes as base times -1521134295 plus the bounced hash. With a base
            // hash of 1 and a field hash of 5, the result is -1521134290.
            return base.GetHashCode() * -1521134295
              + EqualityComparer<MotherBrainBombBounces>.Default.GetHashCode(bounced);
        }
        public bool Equals(Falling? other)
        {
            // Same reference, or same runtime type through Flying and the base, and equal bounced
            // values.
            return (object)this == (object?)other || (base.Equals((Flying?)other)
              && EqualityComparer<MotherBrainBombBounces>.Default.Equals(bounced, other.bounced));
        }
        private Falling(Falling original)
            : base(original)
        {
            // The copy shares the original's bounced reference.
            bounced = original.bounced;
        }
    }
    internal sealed partial record Bouncing : Flying, IStateGraphNode
    {
        /// <summary>
        /// The current position in the acceleration list. Bounced steps along it, one step per
        /// bounce.
        /// </summary>
        private readonly ListStep<SignedEightEight> gravity;
        
        public Bouncing(ListStep<SignedEightEight> Gravity)
        {
            gravity = Gravity;
        }
        public ListStep<SignedEightEight> Gravity
        {
            get => gravity;
            init => gravity = value;
        }
        /// <summary>
        /// Builds a new state on each read. With a two-entry list, Bouncing at step 1 bounces to
        /// Bouncing at step 2, whose Following is null, so its Bounced is Landed. Record equality
        /// compares these fresh instances by value.
        /// </summary>
        internal override MotherBrainBombBounces Bounced =>
            Gravity.Following is { } following
                ? new Bouncing(following)
                : new Landed();
        /// <summary>
        /// Unlike Falling and Landed, this writes its own data first: the constructor argument
        /// under "(Gravity)", then its own Gravity field, then the empty Flying and base blocks.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing_0);
            __writer.WriteValue(
        Gravity);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing_0);
            __writer.WriteValue(
        Gravity);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(IStateGraphVisitor __visitor)
        {
            // Gravity is the only child reported; Bounced is derived from it and is not visited.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing_0, Gravity);
        }
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(__visitor);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Bouncing))) return;
            __registry.Node<Bouncing>(
                new StateGraphName(
                    "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying+Bouncing", []),
                static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(__writer),
                static (__reader) => 
          new Bouncing(
              __reader,
              default(StateGraphRestore)),
                static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing(__visitor),
                null);
            // Also registers ListStep<SignedEightEight>, because Gravity values are written and
            // visited as part of this node.
            ListStep<SignedEightEight>.__StateRegister(__registry);
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Bouncing");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The base levels print nothing and return false, so no comma is added, and the text
            // reads "Bouncing { Gravity = ... }".
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Gravity = ");
            builder.Append(Gravity.ToString());
            // Returning true makes ToString add a space before the closing brace.
            return true;
        }
        public override int GetHashCode()
        {
            // Same combine as Falling, with the gravity step's hash as the field term.
            return base.GetHashCode() * -1521134295
              + EqualityComparer<ListStep<SignedEightEight>>.Default.GetHashCode(gravity);
        }
        public bool Equals(Bouncing? other)
        {
            // Equal when the runtime type matches and both gravity steps compare equal.
            return (object)this == (object?)other || (base.Equals((Flying?)other)
              && EqualityComparer<ListStep<SignedEightEight>>.Default.Equals(gravity, other.gravity));
        }
        private Bouncing(Bouncing original)
            : base(original)
        {
            // The copy shares the original gravity step.
            gravity = original.gravity;
        }
        /// <summary>
        /// Allows positional patterns such as Bouncing(var g) to extract the current gravity step.
        /// </summary>
        public void
        Deconstruct(out ListStep<SignedEightEight> Gravity)
        {
            Gravity = this.Gravity;
        }
      private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing_0 =
      new StateGraphField(
          "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying+Bouncing",
          "Gravity");
      /// <summary>
      /// A separate label for the constructor argument, so the written "(Gravity)" entry is kept
      /// apart from the Gravity field entry.
      /// </summary>
      private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Flying_Bouncing_0 =
      new StateGraphField(
          "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Flying+Bouncing",
          "(Gravity)");
    }
}
internal sealed partial record Landed : MotherBrainBombBounces, IStateGraphNode
{
    /// <summary>
    /// Landed does not derive from Flying and has no Bounced, which makes it the end of every
    /// bounce chain. It writes the base block, then its own empty block.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__writer);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(__visitor);
    }
    /// <summary>
    /// Public, so Bouncing can create the terminal state when the acceleration list runs out.
    /// </summary>
    public Landed()
    {
    }
    [SetsRequiredMembers]
    private Landed(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // The base constructor has already read the base block, so this reads only Landed's empty
        // block.
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        // Landed is registered as a concrete node with no child types, because it holds no fields.
        if (!__registry.Begin(typeof(Landed))) return;
        __registry.Node<Landed>(
            new StateGraphName(
                "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounces+Landed", []),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(__writer),
            static (__reader) => 
        new Landed(
            __reader,
            default(StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBombBounces_Landed(__visitor),
            null);
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("Landed");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    public override int GetHashCode()
    {
        // Landed has no fields, so every Landed instance has the base's type-only hash.
        return base.GetHashCode();
    }
    public bool Equals(Landed? other)
    {
        // Any two Landed instances are equal, because only the runtime type is compared.
        return (object)this == (object?)other || base.Equals((MotherBrainBombBounces?)other);
    }
    private Landed(Landed original)
        : base(original)
    {
    }
}
}
}
