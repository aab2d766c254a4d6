/*
 * Holds the callbacks a yapping maw runs for each of its two cue kinds, and a curl amount that
 * moves by a speed in a direction set by the extend or retract phase. Both types take part in a
 * state graph. Each one registers a name, a writer, a reader factory and a visitor with an
 * IStateGraphRegistry once per type, and the registry's Begin check skips later calls.
 * YappingMawCurl writes a single field and lists no children. The callback record writes both
 * delegates twice, first under argument field names and then under its own field names.
 * YappingMawCurlPhases turns a phase and a speed into the signed change that MovedBy adds to a
 * curl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.YappingMaws;
using SuperMetroid.Core.Spatial;

#pragma warning disable 618

namespace SuperMetroid.Core.Enemies.YappingMaws {
    internal sealed partial record YappingMawCueReactions<TContext> : IStateGraphNode {
        /// <summary>
        /// Callback run for a HoldSamus cue together with the caller's context. It may be null,
        /// since no constructor or init accessor checks it.
        /// </summary>
        private readonly Action<YappingMawCue.HoldSamus, TContext> holdSamusReaction;
        private readonly Action<YappingMawCue.Signal, TContext> signalReaction;
        

        /// <summary>
        /// Stores both delegates as given. Null is accepted for either one.
        /// </summary>
        public YappingMawCueReactions(Action<YappingMawCue.HoldSamus, TContext> HoldSamus, Action<YappingMawCue.Signal, TContext> Signal) : base()
        {
            holdSamusReaction = HoldSamus;
            signalReaction = Signal;
        }

        /// <summary>
        /// Used by Equals and GetHashCode, so an instance only matches another of the same closed
        /// generic type; different TContext arguments never compare equal.
        /// </summary>
        private Type EqualityContract
        {
            get
            {
                return typeof(YappingMawCueReactions<TContext>);
            }
        }

        public Action<YappingMawCue.HoldSamus, TContext> HoldSamus
        {
            get
            {
                return this.holdSamusReaction;
            }
            init
            {
                this.holdSamusReaction = value;
            }
        }

        public Action<YappingMawCue.Signal, TContext> Signal
        {
            get
            {
                return this.signalReaction;
            }
            init
            {
                this.signalReaction = value;
            }
        }

        /// <summary>
        /// Writes a two-field block under the parenthesised argument names, then a second two-field
        /// block under the plain names. Each delegate therefore appears twice, and changing the
        /// count or order of these calls changes the written layout.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_0);
            __writer.Write(HoldSamus);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_1);
            __writer.Write(Signal);
            __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(__writer);
            return;
        }

        /// <summary>
        /// Writes the record's own fields. The field descriptors are the plain-named ones, unlike
        /// the argument pass above.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(YappingMawCueReactions<TContext>.__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_0);
            __writer.Write(HoldSamus);
            __writer.Field(YappingMawCueReactions<TContext>.__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_1);
            __writer.Write(Signal);
            return;
        }

        /// <summary>
        /// Reports both delegates as children under their plain field names, so a traversal reaches
        /// whatever the visitor does with each delegate.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(IStateGraphVisitor __visitor)
        {
            __visitor.Child(YappingMawCueReactions<TContext>.__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_0, HoldSamus);
            __visitor.Child(YappingMawCueReactions<TContext>.__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_1, Signal);
            return;
        }

        /// <summary>
        /// The whole visit; the record adds nothing beyond its own two children.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(__visitor);
            return;
        }

        /// <summary>
        /// Explicit interface entry point that forwards to the static registration, so callers
        /// holding only an IStateGraphNode can register the type.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            YappingMawCueReactions<TContext>.__StateRegister(__registry);
            return;
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin returning false means the type is already being registered or has been
            // registered, so the method returns and no duplicate node is added.
            if (!__registry.Begin(typeof(YappingMawCueReactions<TContext>)))
            {
                return;
            }

            // The graph name carries typeof(TContext), so each closed generic type gets its own
            // node. The last argument is null here, whereas YappingMawCurl passes a layout string.
            __registry.Node<YappingMawCueReactions<TContext>>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueReactions`1", new Type[] { typeof(TContext) }), new Action<IStateGraphWriter, YappingMawCueReactions<TContext>>((IStateGraphWriter __writer, YappingMawCueReactions<TContext> __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(__writer);
                return;
            }
            ), new Func<IStateGraphReader, YappingMawCueReactions<TContext>>((IStateGraphReader __reader) =>
            {
                // The reader factory goes through a reader-taking constructor with a default
                // StateGraphRestore.
                return new YappingMawCueReactions<TContext>(__reader, default(StateGraphRestore));
            }
            ), new Action<YappingMawCueReactions<TContext>, IStateGraphVisitor>((YappingMawCueReactions<TContext> __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1(__visitor);
                return;
            }
            ), null);
            return;
        }

        /// <summary>
        /// Produces text such as "YappingMawCueReactions { HoldSamus = X, Signal = Y }". X and Y
        /// are each delegate's ToString text, and a null delegate adds nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("YappingMawCueReactions");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted
            // instead of overflowing during deep nested printing.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("HoldSamus = ");
            builder.Append(HoldSamus);
            builder.Append(", Signal = ");
            builder.Append(Signal);
            return true;
        }

        /// <summary>
        /// Mixes the contract type's hash with each delegate's hash using the multiplier
        /// -1521134295. A null delegate contributes 0 through the default comparer.
        /// </summary>
        public override int GetHashCode()
        {
            return (EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<Action<YappingMawCue.HoldSamus, TContext>>.Default.GetHashCode(this.holdSamusReaction)) * -1521134295 + EqualityComparer<Action<YappingMawCue.Signal, TContext>>.Default.GetHashCode(this.signalReaction);
        }

        /// <summary>
        /// A reference to the same instance is equal at once, and null is never equal. Otherwise
        /// the contract type and both delegates must match, where delegates match by target, method
        /// and invocation list rather than by behaviour.
        /// </summary>
        public bool Equals(YappingMawCueReactions<TContext> other)
        {
            if ((object)this != other)
            {
                if ((object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<Action<YappingMawCue.HoldSamus, TContext>>.Default.Equals(this.holdSamusReaction, other.holdSamusReaction))
                {
                    return EqualityComparer<Action<YappingMawCue.Signal, TContext>>.Default.Equals(this.signalReaction, other.signalReaction);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the two delegate references, so a copy shares the same callbacks as the original.
        /// </summary>
        private YappingMawCueReactions(YappingMawCueReactions<TContext> original)
        {
            this.holdSamusReaction = original.holdSamusReaction;
            this.signalReaction = original.signalReaction;
        }

        /// <summary>
        /// Allows positional deconstruction into the HoldSamus and Signal callbacks, in that order.
        /// </summary>
        public void Deconstruct(out Action<YappingMawCue.HoldSamus, TContext> HoldSamus, out Action<YappingMawCue.Signal, TContext> Signal)
        {
            HoldSamus = this.HoldSamus;
            Signal = this.Signal;
        }

        /// <summary>
        /// Plain-named field descriptors, used by the own-field write and by the visitor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueReactions`1", "HoldSamus");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueReactions`1", "Signal");
        /// <summary>
        /// Argument descriptors whose names are wrapped in parentheses, used only by the first
        /// block of the restore-order write.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueReactions`1", "(HoldSamus)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueReactions`1", "(Signal)");
    }
    public readonly partial struct YappingMawCurl : IStateGraphNode, IEquatable<YappingMawCurl> {
        /// <summary>
        /// The only state. Equality, hashing and serialization all go through this value.
        /// </summary>
        private readonly SignedSixteenSixteen units;
        

        internal YappingMawCurl(SignedSixteenSixteen units) : this()
        {
            this.units = units;
        }

        internal SignedSixteenSixteen Units
        {
            get
            {
                return this.units;
            }
        }

        /// <summary>
        /// The default value, whose units are SignedSixteenSixteen's default.
        /// </summary>
        public static YappingMawCurl None
        {
            get
            {
                return default(YappingMawCurl);
            }
        }

        /// <summary>
        /// Builds a curl from a whole count through SignedSixteenSixteen.FromWholePixels, so no
        /// fractional part is set.
        /// </summary>
        public static YappingMawCurl FromWholeUnits(int units)
        {
            return new YappingMawCurl(SignedSixteenSixteen.FromWholePixels(units));
        }

        /// <summary>
        /// Whole part of the units as SignedSixteenSixteen.WholePixels reports it. Any fraction is
        /// not shown here.
        /// </summary>
        public int WholeUnits
        {
            get
            {
                return Units.WholePixels;
            }
        }

        public bool IsNegative
        {
            get
            {
                return Units.IsNegative;
            }
        }

        /// <summary>
        /// Returns a new curl with the speed added and leaves this one unchanged. A negative speed
        /// moves the curl the other way.
        /// </summary>
        public YappingMawCurl MovedBy(SignedSixteenSixteen speed)
        {
            return new YappingMawCurl(Units + speed);
        }

        /// <summary>
        /// Same as the own-field write, since the struct has no argument pass.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(__writer);
            return;
        }

        /// <summary>
        /// One field named Units, written as a value. The reader constructor below must read it the
        /// same way.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl_0);
            __writer.WriteValue<SignedSixteenSixteen>(Units);
            return;
        }

        /// <summary>
        /// Empty because the units value holds no child nodes for a traversal.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(IStateGraphVisitor __visitor)
        {
            return;
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(__visitor);
            return;
        }

        /// <summary>
        /// Mirrors the write exactly: a one-field block, the Units descriptor, then the value.
        /// </summary>
        [SetsRequiredMembers]
        private YappingMawCurl(IStateGraphReader __reader, StateGraphRestore __restore) : this()
        {
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl_0);
            units = __reader.Read<SignedSixteenSixteen>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
            return;
        }

        /// <summary>
        /// Registers once per type, like the record, but also passes a layout string naming the
        /// Units field and its RawValue int.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(YappingMawCurl)))
            {
                return;
            }

            __registry.Node<YappingMawCurl>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl", Array.Empty<Type>()), new Action<IStateGraphWriter, YappingMawCurl>((IStateGraphWriter __writer, YappingMawCurl __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(__writer);
                return;
            }
            ), new Func<IStateGraphReader, YappingMawCurl>((IStateGraphReader __reader) =>
            {
                return new YappingMawCurl(__reader, default(StateGraphRestore));
            }
            ), new Action<YappingMawCurl, IStateGraphVisitor>((YappingMawCurl __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl(__visitor);
                return;
            }
            ), "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl{Units:SuperMetroid.Core.Spatial.SignedSixteenSixteen{RawValue:int;};}");
            return;
        }

        /// <summary>
        /// Produces "YappingMawCurl { WholeUnits = n, IsNegative = b }". Two curls that differ only
        /// in their fractional units print the same text yet compare unequal.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("YappingMawCurl");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("WholeUnits = ");
            builder.Append(WholeUnits.ToString());
            builder.Append(", IsNegative = ");
            builder.Append(IsNegative.ToString());
            return true;
        }

        /// <summary>
        /// Defined through ==, which in turn uses Equals(YappingMawCurl), so all three always
        /// agree.
        /// </summary>
        public static bool operator !=(YappingMawCurl left, YappingMawCurl right)
        {
            return !(left == right);
        }

        public static bool operator ==(YappingMawCurl left, YappingMawCurl right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Hash of the units alone, which matches the equality below.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityComparer<SignedSixteenSixteen>.Default.GetHashCode(units);
        }

        public override bool Equals(object? obj)
        {
            if (obj is YappingMawCurl other)
            {
                return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Equal only when the units are equal, fractional part included.
        /// </summary>
        public bool Equals(YappingMawCurl other)
        {
            return EqualityComparer<SignedSixteenSixteen>.Default.Equals(units, other.units);
        }

        /// <summary>
        /// Descriptor for the single Units field, shared by the writer and the reader constructor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_YappingMaws_YappingMawCurl_0 = new StateGraphField("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurl", "Units");
    }
    internal static partial class YappingMawCurlPhases {
        /// <summary>
        /// Turns a phase into a signed change that can be passed to YappingMawCurl.MovedBy. For
        /// example, speed 2 gives +2 while Extending and -2 while Retracting, so the curl grows or
        /// shrinks by 2.
        /// </summary>
        internal static SignedSixteenSixteen CurlChange(this YappingMawCurlPhase phase, SignedSixteenSixteen speed)
        {
            // Any value that is neither Extending nor Retracting, such as a cast integer, throws
            // ArgumentOutOfRangeException rather than returning zero.
            return (phase switch
        {
                YappingMawCurlPhase.Extending => speed, 
                YappingMawCurlPhase.Retracting => (-speed), 
                _ => throw new ArgumentOutOfRangeException("phase", phase, "Undefined YappingMawCurlPhase.")
            }
            );
        }

        /// <summary>
        /// The class holds no instance state, so registration records only its name, once per
        /// registry.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(YappingMawCurlPhases)))
            {
                return;
            }

            __registry.Name(typeof(YappingMawCurlPhases), new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhases", Array.Empty<Type>()));
            return;
        }
    }
}
