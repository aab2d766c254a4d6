/*
 * Holds one value per declared sound library as an immutable struct, and serializes itself through
 * the state graph. Its equality treats a missing entry and a default value alike. The public
 * constructor validates the library list and calls the value function once per library. The
 * indexer, equality, hash and text all read through Held(), which walks the libraries in declared
 * order. The state-graph writer, reader constructor and visitor handle the two fields in one fixed
 * order, and __StateRegister wires those three together and registers the field types.
 */
namespace SuperMetroid.Core.Compatibility;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

partial class SoundAcceptanceClock<TLibrary, TSound>
{
    internal readonly partial struct ByLibrary<TValue> : IEquatable<ByLibrary<TValue>>, IStateGraphNode
        where TValue : struct, IEquatable<TValue>
    {
        /// <summary>
        /// Each field descriptor pairs the owning type name with a field name; the writer and the
        /// reader constructor must use them in the same order.
        /// </summary>
        private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+ByLibrary`1", "held");
        private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+ByLibrary`1", "values");

        private readonly ImmutableArray<TLibrary> held;
        /// <summary>
        /// This is null in a default(ByLibrary) value, which never ran a constructor; the indexer
        /// and Held() treat that case as holding nothing.
        /// </summary>
        private readonly ImmutableDictionary<TLibrary, TValue>? values;

        public ByLibrary(
            ImmutableArray<TLibrary> libraries,
            Func<TLibrary, TValue> valueOf)
        {
            // Validation runs before the null check on valueOf, so a bad library list is reported
            // first even when valueOf is also null.
            held = RequireDistinct(libraries);
            Ensure.NotNull(valueOf, nameof(valueOf));
            // valueOf is called once per library here; no later read calls it again.
            values = libraries.ToImmutableDictionary(
                library => library, valueOf);
        }

        /// <summary>
        /// Returns default(TValue) both for an undeclared library and for a default struct, so a
        /// caller cannot tell a missing entry from a stored default.
        /// </summary>
        public TValue this[TLibrary library] =>
            values is { } known && known.TryGetValue(library, out var held)
                ? held
                : default;

        /// <summary>
        /// The check runs both ways, so each side's entries must match what the other side reads;
        /// an entry stored as default equals an absent one, e.g. {A: 0} equals an empty instance
        /// when TValue is int.
        /// </summary>
        public bool Equals(ByLibrary<TValue> other) =>
            ReadsSameIn(other) && other.ReadsSameIn(this);

        public override bool Equals(object? obj) =>
            obj is ByLibrary<TValue> other && Equals(other);

        /// <summary>
        /// Skips default-valued entries and combines with XOR, so the hash ignores both entry order
        /// and those entries, just as Equals treats them as absent.
        /// </summary>
        public override int GetHashCode() =>
            Held().Where(entry => !entry.Value.Equals(default))
                .Aggregate(0, (hash, entry) =>
                    hash ^ HashCode.Combine(entry.Key, entry.Value));

        public override string ToString() =>
            "[" + string.Join(", ",
                Held().Select(entry => $"{entry.Key}: {entry.Value}")) + "]";

        /// <remarks>Keyed by the declared libraries, never the values.</remarks>
        private IEnumerable<KeyValuePair<TLibrary, TValue>> Held()
        {
            // A default struct yields no entries, which makes it equal to any instance whose
            // values are all default.
            if (values is not { } known)
                return [];
            return held.Select(library =>
                new KeyValuePair<TLibrary, TValue>(library, known[library]));
        }

        private bool ReadsSameIn(ByLibrary<TValue> other) =>
            Held().All(entry => entry.Value.Equals(other[entry.Key]));

        /// <summary>
        /// Rejects a default (uninitialized) array and any repeated library; e.g. [A, B, A] has 2
        /// distinct entries out of 3 and is rejected.
        /// </summary>
        private static ImmutableArray<TLibrary> RequireDistinct(
            ImmutableArray<TLibrary> libraries) =>
            libraries.IsDefault
                ? throw new ArgumentException(
                    "The sound libraries are required.", nameof(libraries))
                : libraries.Distinct().Count() == libraries.Length
                    ? libraries
                    : throw new ArgumentException(
                        "Each sound library is listed once.", nameof(libraries));

#pragma warning disable CS0169
        private void __StateWriteRestoreOrder(IStateGraphWriter writer)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_ByLibrary_1(writer);
#pragma warning restore CS0612, CS0618
        }

        /// <summary>
        /// Writes the field count, then each labelled field; held goes through WriteValue and
        /// values through Write, and the reader constructor must read them back in this order.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_ByLibrary_1(IStateGraphWriter writer)
        {
            writer.Fields(2);
            writer.Field(__StateField_0);
            writer.WriteValue(held);
            writer.Field(__StateField_1);
            writer.Write(values);
        }

#pragma warning disable CS0169
        private void __StateVisit(IStateGraphVisitor visitor)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_ByLibrary_1(visitor);
#pragma warning restore CS0612, CS0618
        }

        private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_ByLibrary_1(IStateGraphVisitor visitor)
        {
            visitor.Child(__StateField_0, held);
            visitor.Child(__StateField_1, values);
        }

        /// <summary>
        /// Restores both fields exactly as written, without running RequireDistinct.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ByLibrary(
            IStateGraphReader __reader,
            StateGraphRestore __restore)
        {
            __reader.Fields(2);
            __reader.Field(__StateField_0);
            held = __reader.Read<ImmutableArray<TLibrary>>();
            __reader.Field(__StateField_1);
            values = __reader.Read<ImmutableDictionary<TLibrary, TValue>?>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
#pragma warning disable CS0612, CS0618
            __StateRegister(__registry);
#pragma warning restore CS0612, CS0618
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, this closed type has already been registered, so nothing
            // below runs again.
            if (!__registry.Begin(typeof(SoundAcceptanceClock<TLibrary, TSound>.ByLibrary<TValue>))) return;
            __registry.Node<SoundAcceptanceClock<TLibrary, TSound>.ByLibrary<TValue>>(
                new StateGraphName("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+ByLibrary`1", typeof(TLibrary), typeof(TSound), typeof(TValue)),
                (writer, value) => value.__StateWriteRestoreOrder(writer),
                reader => new SoundAcceptanceClock<TLibrary, TSound>.ByLibrary<TValue>(reader, default),
                (value, visitor) => value.__StateVisit(visitor),
                null);
            // Registers both field types so that held and values can be written and read.
            __registry.ImmutableArray<TLibrary>();
            __registry.ImmutableDictionary<TLibrary, TValue>();
        }
    }
}
