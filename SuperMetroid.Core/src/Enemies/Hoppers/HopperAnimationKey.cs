/*
 * HopperAnimationKey is an immutable value key made of three enums: Kind, Surface and Phase. It
 * compares and hashes by all three, prints them, deconstructs in constructor order, and registers
 * with an IStateGraphRegistry. Writing a value emits two groups of three enum entries: first under
 * the parenthesised argument descriptors, then under the plain ones. Reading builds the value
 * through a constructor that takes the reader, and visiting has no nested nodes to reach.
 */
using System;
using System.Collections.Generic;
using System.Text;

#nullable enable
#pragma warning disable 0169
#pragma warning disable 8600
#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8603
#pragma warning disable 8604
#pragma warning disable 8618

namespace SuperMetroid.Core.Enemies.Hoppers
{
    internal readonly partial struct HopperAnimationKey : IStateGraphNode, IEquatable<HopperAnimationKey>
    {
        /// <summary>
        /// Descriptors for the plain Kind, Surface and Phase entries, which are written by
        /// __StateWriteOwn and listed last in the schema string.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_0 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "Kind");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_1 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "Surface");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_2 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "Phase");
        /// <summary>
        /// Descriptors for the parenthesised argument entries, which are written first by
        /// __StateWriteRestoreOrder so a reader meets the constructor arguments before the plain
        /// fields.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_0 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "(Kind)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_1 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "(Surface)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_2 = new StateGraphField("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", "(Phase)");

        /// <summary>
        /// Backing fields for the init-only properties; init accessors may assign readonly fields,
        /// so a value can change only during construction or an object initializer.
        /// </summary>
        private readonly HopperKind kind;
        private readonly HopperSurface surface;
        private readonly HopperPhase phase;

        public HopperAnimationKey(HopperKind Kind, HopperSurface Surface, HopperPhase Phase)
        {
            kind = Kind;
            surface = Surface;
            phase = Phase;
        }

        public HopperKind Kind
        {
            get { return kind; }
            init { kind = value; }
        }

        public HopperSurface Surface
        {
            get { return surface; }
            init { surface = value; }
        }

        public HopperPhase Phase
        {
            get { return phase; }
            init { phase = value; }
        }

        /// <summary>
        /// Writes the argument group and then delegates to the own-field writer, so each value
        /// produces two Fields(3) groups and six enum entries in the same order as the schema
        /// string. Reordering these calls would no longer match that string.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_0);
            __writer.WriteEnum<HopperKind>(Kind);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_1);
            __writer.WriteEnum<HopperSurface>(Surface);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_2);
            __writer.WriteEnum<HopperPhase>(Phase);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(__writer);
        }

        /// <summary>
        /// Writes only the plain-named group; it is reached solely through
        /// __StateWriteRestoreOrder.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_0);
            __writer.WriteEnum<HopperKind>(Kind);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_1);
            __writer.WriteEnum<HopperSurface>(Surface);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey_2);
            __writer.WriteEnum<HopperPhase>(Phase);
        }

        /// <summary>
        /// Left empty because every member is an enum and there are no nested nodes to visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(__visitor);
        }

        /// <summary>
        /// Explicit interface member, so callers must hold the value as IStateGraphNode to call
        /// Describe; it forwards to the static registration.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, the method returns before Node and the three Enum
            // registrations run, so repeated Describe calls skip them.
            if (!__registry.Begin(typeof(HopperAnimationKey))) return;
            // Passes the type's name, a writer delegate, a reader delegate that builds the value
            // from the reader and a default StateGraphRestore, a visitor delegate, and a schema
            // string listing all six entries.
            __registry.Node<HopperAnimationKey>(
                new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey", global::System.Array.Empty<global::System.Type>()),
                (IStateGraphWriter __writer, HopperAnimationKey __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(__writer),
                (IStateGraphReader __reader) => { return new HopperAnimationKey(__reader, default(StateGraphRestore)); },
                (HopperAnimationKey __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Hoppers_HopperAnimationKey(__visitor),
                "SuperMetroid.Core.Enemies.Hoppers.HopperAnimationKey{(Kind):SuperMetroid.Core.Enemies.Hoppers.HopperKind;(Surface):SuperMetroid.Core.Enemies.Hoppers.HopperSurface;(Phase):SuperMetroid.Core.Enemies.Hoppers.HopperPhase;Kind:SuperMetroid.Core.Enemies.Hoppers.HopperKind;Surface:SuperMetroid.Core.Enemies.Hoppers.HopperSurface;Phase:SuperMetroid.Core.Enemies.Hoppers.HopperPhase;}");
            // Registers each enum type the key depends on, passing false for the flag argument of
            // Enum.
            __registry.Enum<HopperKind>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperKind", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<HopperSurface>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperSurface", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<HopperPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperPhase", global::System.Array.Empty<global::System.Type>()), false);
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("HopperAnimationKey");
            builder.Append(" { ");
            // PrintMembers always returns true, so a space is always added before the closing
            // brace, giving for example "HopperAnimationKey { Kind = A, Surface = B, Phase = C }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Kind = ");
            builder.Append(this.Kind.ToString());
            builder.Append(", Surface = ");
            builder.Append(this.Surface.ToString());
            builder.Append(", Phase = ");
            builder.Append(this.Phase.ToString());
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree.
        /// </summary>
        public static bool operator !=(HopperAnimationKey left, HopperAnimationKey right)
        {
            return !(left == right);
        }

        public static bool operator ==(HopperAnimationKey left, HopperAnimationKey right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Combines the three component hashes as (k * m + s) * m + p with m = -1521134295, so
        /// order matters. If the component hashes are 0, 1 and 2, the result is (0 + 1) * m + 2 =
        /// -1521134293. Larger products wrap around in an unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return (EqualityComparer<HopperKind>.Default.GetHashCode(Kind) * -1521134295 + EqualityComparer<HopperSurface>.Default.GetHashCode(Surface)) * -1521134295 + EqualityComparer<HopperPhase>.Default.GetHashCode(Phase);
        }

        /// <summary>
        /// Returns false for null or for any other type; a boxed HopperAnimationKey is unboxed and
        /// compared field by field.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return obj is HopperAnimationKey other && Equals(other);
        }

        /// <summary>
        /// Equal only when all three enum values match; this method backs ==, != and
        /// Equals(object).
        /// </summary>
        public bool Equals(HopperAnimationKey other)
        {
            return EqualityComparer<HopperKind>.Default.Equals(Kind, other.Kind) && EqualityComparer<HopperSurface>.Default.Equals(Surface, other.Surface) && EqualityComparer<HopperPhase>.Default.Equals(Phase, other.Phase);
        }

        /// <summary>
        /// Outputs follow constructor order, so var (k, s, p) = key and new HopperAnimationKey(k,
        /// s, p) round-trip.
        /// </summary>
        public void Deconstruct(out HopperKind Kind, out HopperSurface Surface, out HopperPhase Phase)
        {
            Kind = this.Kind;
            Surface = this.Surface;
            Phase = this.Phase;
        }
    }
}
