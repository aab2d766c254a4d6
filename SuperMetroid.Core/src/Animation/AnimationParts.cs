/*
 * Defines a family of immutable record cases for what an animation shows at a moment: a timed
 * frame of a segment, a held frame, a held state and an ended state, all grouped under an unpaused
 * case, plus a separate paused case that keeps only a duration. Callers branch on a case through
 * React or Match, which pass the instance to the same-named handler on a reactions or cases
 * object, and the unpaused subset can also be matched on its own narrower handler set. Each case
 * takes part in a state graph. A static registration names every type and gives each concrete case
 * a writer, a reader-based factory and a child visitor, and writers and restore constructors must
 * emit and consume per-level field blocks in matching order. Equality, hashing and ToString follow
 * the record pattern and depend first on the concrete type through EqualityContract.
 */
#nullable enable
#pragma warning disable

namespace SuperMetroid.Core.Animation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The state of an animation's current segment at a given point in its progress.
    /// </summary>
		internal abstract partial record AnimationShown<TSegment, TFrame>
      : IHidingAnimationShown<TSegment, TFrame>,
        global::SuperMetroid.Core.IStateGraphNode
            where TSegment : struct
            where TFrame : struct
    {
			#region Unpaused
			/// <summary>
        /// The <see cref="AnimationShown{TSegment, TFrame}"/> cases in which the animation is not paused.
        /// </summary>
				internal abstract partial record Unpaused
          : AnimationShown<TSegment, TFrame>,
              IUnpausedHidingAnimationShown<TSegment, TFrame>,
              global::SuperMetroid.Core.IStateGraphNode
        {
            /// <summary>
            /// Accepts <see cref="UnpausedAnimationShownReactions{TSegment, TFrame, TContext}"/>.
            /// <para/>
            /// ** Generated Method **
            /// </summary>
						internal new abstract void React<TContext>(UnpausedAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context);
            /// <summary>
            /// Accepts <see cref="UnpausedAnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
            /// <para/>
            /// ** Generated Method **
            /// </summary>
						internal new abstract TResult Match<TContext, TResult>(UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context);

            /// <summary>
            /// Being private protected, this constructor lets only derived types in the same
            /// assembly build an Unpaused. The outer record's parameterless constructor is private,
            /// so the only types that can derive are records nested inside AnimationShown.
            /// </summary>
            private protected Unpaused()
            {
            }

            TResult IUnpausedHidingAnimationShown<TSegment, TFrame>.Match<TContext, TResult>(UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult> cases,
                TContext context)
            {
                // Seen through the unpaused hiding interface, every unpaused case is reported to
                // the single Shown handler. A caller matching this way cannot tell Frame,
                // HeldFrame, Held and Ended apart. The cases object goes through Ensure.NotNull
                // before dispatch, as in the other dispatch methods.
                return (Ensure.NotNull(cases, nameof(cases))).Shown(this, context);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                // Writes the base level's block before Unpaused's own, which gives base-to-derived
                // order. Held and Ended reuse this chain, and their restore constructors read the
                // blocks in that same order.
                __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2(__writer);
                __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__writer);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                // Unpaused has no fields of its own, but it still announces an empty field block.
                // This keeps a writer in step with the restore constructor, which calls Fields(0)
                // for this level.
                __writer.Fields(0);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphWriter __writer)
            {
                // Frame and HeldFrame call the OwnAll variant after their own fields. It writes
                // the same empty block as the plain Own method.
                __writer.Fields(0);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
            {
                // Visiting runs the base level first and then this level. Neither reports
                // anything, so an unpaused case's children come only from its own fields.
                __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__visitor);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected void __StateRestoreOwn_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(global::SuperMetroid.Core.IStateGraphReader __reader)
            {
                // Reads this level's empty field block. The restore constructor below makes the
                // same read inline.
                __reader.Fields(0);
            }
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            [SetsRequiredMembers]
            protected Unpaused(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
            {
                // The base restore constructor has already run and reported this object with
                // Created, so the same instance is reported again before this level reads its
                // empty block. The order is base, then Unpaused, then the case's own block, which
                // matches the write order that Held and Ended use.
                __reader.Created(this);
                __reader.Fields(0);
            }
            /// <summary>
            /// Lets a registry reach the static registration through an instance typed only as
            /// IStateGraphNode, without knowing the concrete generic type.
            /// </summary>
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                // The registration methods call each other: Unpaused registers the base, and the
                // base registers Unpaused and every case. The chain ends only because Begin
                // returns false for a type that has already begun, and then this method returns at
                // once.
                if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused)))
                    return;
                // Unpaused is abstract, so it gets only a name, not a writer or factory. The name
                // uses the runtime form, a backtick with the generic arity and a plus sign before
                // the nested type, and the type arguments are passed alongside.
                __registry.Name(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+Unpaused", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }));
                // Registering the base from here means that starting at Unpaused still reaches the
                // whole family, since the base registers every case.
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override string ToString()
            {
                // No level up to Unpaused prints members, so PrintMembers returns false and the
                // result is "Unpaused { }", the name followed by the opening brace with its spaces
                // and the closing brace.
                StringBuilder __sb = new StringBuilder();
                __sb.Append("Unpaused");
                __sb.Append(" { ");
                if (PrintMembers(__sb))
                    __sb.Append(' ');
                __sb.Append('}');
                return __sb.ToString();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                // Adds nothing and returns whatever the base returns, which is false. A derived
                // PrintMembers reads that as a sign that it needs no leading comma.
                return base.PrintMembers(builder);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override int GetHashCode()
            {
                // The hash comes only from the base, which uses EqualityContract. All instances of
                // one concrete case without fields therefore share a hash.
                return base.GetHashCode();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public virtual bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused other)
            {
                // Unpaused adds no state, so equality is the base check: the same reference, or a
                // non-null other whose EqualityContract is the same concrete type.
                return (object)this == other || base.Equals(other as global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>);
            }
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            protected Unpaused(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused original) : base(original)
            {
            }
        }
			#endregion
			#region Frame
			/// <summary>
        /// An <see cref="Unpaused"/> case showing a frame of a segment for a duration.
        /// </summary>
        internal sealed partial record Frame
            : AnimationShown<TSegment, TFrame>.Unpaused,
              global::SuperMetroid.Core.IStateGraphNode,
              IEquatable<AnimationShown<TSegment, TFrame>.Frame>
        {
			    /// <summary>
			    /// Field of <see cref="Frame"/>.
			    /// </summary>
			    private readonly TSegment segment;
			    /// <summary>
			    /// Field of <see cref="Frame"/>.
			    /// </summary>
			    private readonly TFrame shown;
			    /// <summary>
			    /// Field of <see cref="Frame"/>.
			    /// </summary>
			    private readonly int duration;
			    /// <summary>
			    /// Create a new <see cref="Frame"/>.
			    /// <para/>
			    /// ** Generated Constructor **
			    /// </summary>
			    public Frame(TSegment Segment, TFrame Shown, int Duration)
			    {
			        // The three values are stored as given. Duration keeps whatever sign or size
			        // the caller passes, including zero.
			        this.segment = Segment;
			        this.shown = Shown;
			        this.duration = Duration;
			    }
        /// <summary>
        /// Making EqualityContract the concrete type means a Frame never equals a HeldFrame or any
        /// other case, even when their shared values match, because the base Equals compares this
        /// type first.
        /// </summary>
        protected override Type EqualityContract => typeof(AnimationShown<TSegment, TFrame>.Frame);
        /// <summary>
        /// The segment being shown.
        /// </summary>
        public TSegment Segment
        {
            get => segment;
            // The init accessor can write the readonly backing field because init runs during
            // construction. It is what a with expression uses: frame with { Segment = s } copies
            // frame, then sets only this field.
            init => segment = value;
        }

        /// <summary>
        /// The frame being shown.
        /// </summary>
        public TFrame Shown
        {
            get => shown;
            // Like Segment, this is set once by the constructor, the copy constructor or an init
            // during a with expression, and never changes afterward.
            init => shown = value;
        }

        /// <summary>
        /// The duration of the frame being shown.
        /// </summary>
        public int Duration
        {
            get => duration;
            // For example, frame with { Duration = 4 } gives a new Frame with the same Segment and
            // Shown and Duration 4, and the original is left unchanged.
            init => duration = value;
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownReactions{TSegment, TFrame, TContext}"/>.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override void React<TContext>(UnpausedAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Frame(this, context);
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override TResult Match<TContext, TResult>(UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Dispatches to the Frame handler of the unpaused-only cases object and returns its
            // result unchanged. Match differs from React only in returning a value.
            return (Ensure.NotNull(cases, nameof(cases))).Frame(this, context);
        }

        /// <summary>
        /// Frame also answers the general handler set by calling its Frame handler. The same
        /// instance is routed to a Frame handler whether the caller holds it as Unpaused or as
        /// AnimationShown.
        /// </summary>
        internal override void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Frame(this, context);
        }

        internal override TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // The cases object is passed to Ensure.NotNull with its parameter name before any
            // handler is called.
            return (Ensure.NotNull(cases, nameof(cases))).Frame(this, context);
        }
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Frame(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// The restore-order writer emits the three values as constructor arguments
					// under the parenthesised descriptors. It then writes the same three values
					// again as own fields, followed by the empty blocks of Unpaused and the base.
					// This is derived-first order, unlike Held and Ended, which write base-first.
					__writer.Fields(3);
					__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_0);
					__writer.Write(this.Segment);
					__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_1);
					__writer.Write(this.Shown);
					__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_2);
					// Duration is written with WriteScalar as an Int32, while Segment and Shown
					// use the general Write. This matches the visitor, which lists Segment and
					// Shown as children and leaves Duration out.
					__writer.WriteScalar<System.Int32>(this.Duration);
					// Writing the own fields after the argument block repeats the values, so a
					// reader rebuilding a Frame has to consume both blocks in this order.
					__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Frame(__writer);
					__StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__writer);
					__StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2(__writer);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Frame(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Announces a count of three and then writes the fields under their plain
					// names, in the order Segment, Shown, Duration.
					__writer.Fields(3);
					__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_0);
					__writer.Write(this.Segment);
					__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_1);
					__writer.Write(this.Shown);
					__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_2);
					__writer.WriteScalar<System.Int32>(this.Duration);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Frame(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Segment and Shown are reported as children so the visitor can walk into
					// them. The int Duration is left out as a plain scalar.
					__visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_0, this.Segment);
					__visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_1, this.Shown);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Frame(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Base levels are visited first, but they report nothing, so the children seen
					// are Segment and then Shown.
					__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__visitor);
					__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Frame(__visitor);
				}
				void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Forwards to Frame's static registration. Through the chain below, that
					// registers the whole family.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame.__StateRegister(__registry);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Returns at once when Begin reports that Frame has already been registered.
					// This stops the mutual calls with the Unpaused and base registration.
					if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame)))
						return;
					// Registers Frame as a concrete node. The name is followed by a writer that
					// runs the restore-order method, a factory that builds a Frame from a reader
					// with a default restore value, and a visitor that runs the full visit chain.
					// The last slot is left null.
					__registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+Frame", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Frame(__writer), __reader => new global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Frame(__visitor), null);
					// Registering Unpaused next reaches the base and, through it, every case, so
					// starting from Frame covers the whole family.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
				}
				/// <summary>
				/// The state graph description of this type.
				/// <para/>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "Segment");
				/// <summary>
				/// The state graph description of this type.
				/// <para/>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "Shown");
				/// <summary>
				/// The state graph description of this type.
				/// <para/>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "Duration");
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "(Segment)");
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "(Shown)");
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Frame_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Frame", "(Duration)");
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override string ToString()
				{
					// For a Frame with segment s, frame f and duration 3, this builds "Frame {
					// Segment = s, Shown = f, Duration = 3 }", with each generic value printed by
					// its own ToString through Append.
					StringBuilder __sb = new StringBuilder();
					__sb.Append("Frame");
					__sb.Append(" { ");
					if (PrintMembers(__sb))
						__sb.Append(' ');
					__sb.Append('}');
					return __sb.ToString();
				}
				/// <summary>
				/// The string representation of the members of this <see cref="Frame"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				protected override bool PrintMembers(System.Text.StringBuilder builder)
				{
					// The base levels print nothing and return false, so no leading comma is
					// added. Returning true makes ToString add the space before the closing brace.
					if (base.PrintMembers(builder))
						builder.Append(", ");
					builder.Append("Segment = ");
					builder.Append(Segment);
					builder.Append(", Shown = ");
					builder.Append(Shown);
					builder.Append(", Duration = ");
					builder.Append(Duration);
					return true;
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override int GetHashCode()
				{
					// Starts from the base hash T, taken from EqualityContract, and folds in each
					// field with multiplier m = -1521134295 in int arithmetic that wraps on
					// overflow in the default unchecked context. The result is ((T*m +
					// h(segment))*m + h(shown))*m + h(duration), so Frames that are equal by
					// Equals always share a hash.
					return (((base.GetHashCode() * -1521134295) + EqualityComparer<TSegment>.Default.GetHashCode(segment)) * -1521134295 + EqualityComparer<TFrame>.Default.GetHashCode(shown)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(duration);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame other)
				{
					// A null other is handled by the base call, which returns false before any of
					// other's fields are read because && short-circuits. Otherwise every field
					// must match under its default comparer.
					return (object)this == other || base.Equals(other) && EqualityComparer<TSegment>.Default.Equals(segment, other.segment) && EqualityComparer<TFrame>.Default.Equals(shown, other.shown) && EqualityComparer<int>.Default.Equals(duration, other.duration);
				}
				/// <summary>
				/// The copy constructor.
				/// <para/>
				/// ** Generated Constructor **
				/// </summary>
				private Frame(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame original) : base(original)
				{
					// Runs for a with expression. It copies all three fields first, and any init
					// accessors named in the expression then overwrite the chosen ones.
					segment = original.segment;
					shown = original.shown;
					duration = original.duration;
				}
				/// <summary>
				/// Positional decomposer of <see cref="Frame"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				public void Deconstruct(out TSegment Segment, out TFrame Shown, out int Duration)
				{
					// Allows positional patterns and deconstruction, such as var (segment, frame,
					// duration) = shown, in the same order as the constructor parameters.
					Segment = this.Segment;
					Shown = this.Shown;
					Duration = this.Duration;
				}
			}
			#endregion
			#region HeldFrame
			/// <summary>
        /// An <see cref="Unpaused"/> case showing a held frame.
        /// </summary>
        internal sealed partial record HeldFrame
            : AnimationShown<TSegment, TFrame>.Unpaused,
              global::SuperMetroid.Core.IStateGraphNode,
              IEquatable<AnimationShown<TSegment, TFrame>.HeldFrame>
        {
			    /// <summary>
			    /// Field of <see cref="HeldFrame"/>.
			    /// </summary>
			    private readonly TFrame shown;
			    /// <summary>
			    /// Create a new <see cref="HeldFrame"/>.
			    /// <para/>
			    /// ** Generated Constructor **
			    /// </summary>
			    public HeldFrame(TFrame Shown)
			    {
			        // Keeps only the frame. Unlike Frame, a HeldFrame carries no segment or
			        // duration.
			        this.shown = Shown;
			    }
        /// <summary>
        /// Ties equality to HeldFrame, so a HeldFrame and a Frame with the same Shown value are
        /// still unequal.
        /// </summary>
        protected override Type EqualityContract => typeof(AnimationShown<TSegment, TFrame>.HeldFrame);
        /// <summary>
        /// The frame being held.
        /// </summary>
        public TFrame Shown
        {
            get => shown;
            // Shown can be replaced only during construction, for example heldFrame with { Shown =
            // f }, which gives a new record.
            init => shown = value;
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownReactions{TSegment, TFrame, TContext}"/>.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override void React<TContext>(UnpausedAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).HeldFrame(this, context);
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override TResult Match<TContext, TResult>(UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Calls the HeldFrame handler of the unpaused-only cases and returns its result
            // unchanged.
            return (Ensure.NotNull(cases, nameof(cases))).HeldFrame(this, context);
        }

        /// <summary>
        /// The general handler set also routes this instance to its HeldFrame handler, so the
        /// result does not depend on which static type the caller holds.
        /// </summary>
        internal override void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).HeldFrame(this, context);
        }

        internal override TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // The cases object goes through Ensure.NotNull before the HeldFrame handler is called.
            return (Ensure.NotNull(cases, nameof(cases))).HeldFrame(this, context);
        }
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Uses the same derived-first layout as Frame, but with one value: Shown as a
					// constructor argument, Shown again as an own field, then the empty blocks of
					// Unpaused and the base.
					__writer.Fields(1);
					__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame_0);
					__writer.Write(this.Shown);
					__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(__writer);
					__StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__writer);
					__StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2(__writer);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Announces one field and writes Shown under its plain name.
					__writer.Fields(1);
					__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame_0);
					__writer.Write(this.Shown);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Shown is the only child reported. Base levels add none.
					__visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame_0, this.Shown);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Visits base levels first, which report nothing, and then the Shown child.
					__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__visitor);
					__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(__visitor);
				}
				void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Forwards to HeldFrame's static registration. Through the chain below, that
					// registers the whole family.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame.__StateRegister(__registry);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Returns when HeldFrame has already been begun. Without this, the call to
					// Unpaused below would come back here without end.
					if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame)))
						return;
					// Registers HeldFrame as a concrete node with its name, restore-order writer,
					// reader-based factory with a default restore value and visitor. The last slot
					// is null.
					__registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+HeldFrame", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(__writer), __reader => new global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame(__visitor), null);
					// Continues to Unpaused, which reaches the base and the other cases.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
				}
				/// <summary>
				/// The state graph description of this type.
				/// <para/>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+HeldFrame", "Shown");
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_HeldFrame_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+HeldFrame", "(Shown)");
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override string ToString()
				{
					// For a held frame f, this gives "HeldFrame { Shown = f }".
					StringBuilder __sb = new StringBuilder();
					__sb.Append("HeldFrame");
					__sb.Append(" { ");
					if (PrintMembers(__sb))
						__sb.Append(' ');
					__sb.Append('}');
					return __sb.ToString();
				}
				/// <summary>
				/// The string representation of the members of this <see cref="HeldFrame"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				protected override bool PrintMembers(System.Text.StringBuilder builder)
				{
					// The base levels return false, so Shown is printed with no comma before it.
					if (base.PrintMembers(builder))
						builder.Append(", ");
					builder.Append("Shown = ");
					builder.Append(Shown);
					return true;
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override int GetHashCode()
				{
					// Computes T*(-1521134295) + h(shown), with int wrap-around, where T is the
					// hash of the HeldFrame type.
					return (base.GetHashCode() * -1521134295) + EqualityComparer<TFrame>.Default.GetHashCode(shown);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame other)
				{
					// A null other makes the base call return false before other.shown is read.
					// Otherwise only the frame values are compared.
					return (object)this == other || base.Equals(other) && EqualityComparer<TFrame>.Default.Equals(shown, other.shown);
				}
				/// <summary>
				/// The copy constructor.
				/// <para/>
				/// ** Generated Constructor **
				/// </summary>
				private HeldFrame(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame original) : base(original)
				{
					// The with expression's copy takes the frame value, and an init on Shown may
					// then replace it.
					shown = original.shown;
				}
				/// <summary>
				/// Positional decomposer of <see cref="HeldFrame"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				public void Deconstruct(out TFrame Shown)
				{
					// Allows a single-element positional pattern such as HeldFrame(var f).
					Shown = this.Shown;
				}
			}
			#endregion
		#region Paused
		/// <summary>
        /// The <see cref="AnimationShown{TSegment, TFrame}"/> case in which the animation is paused.
        /// </summary>
        internal sealed partial record Paused
            : AnimationShown<TSegment, TFrame>,
              global::SuperMetroid.Core.IStateGraphNode,
              IEquatable<AnimationShown<TSegment, TFrame>.Paused>
        {
			    /// <summary>
			    /// Field of <see cref="Paused"/>.
			    /// </summary>
			    private readonly int duration;
			    /// <summary>
			    /// Create a new <see cref="Paused"/>.
			    /// <para/>
			    /// ** Generated Constructor **
			    /// </summary>
			    public Paused(int Duration)
			    {
			        // Paused derives directly from AnimationShown rather than Unpaused. It is
			        // therefore not accepted by the unpaused-only React and Match, and it keeps
			        // only a duration, with no segment or frame.
			        this.duration = Duration;
			    }
        /// <summary>
        /// Ties equality to Paused, so a Paused never equals a Frame, even when their Duration
        /// values match.
        /// </summary>
        protected override Type EqualityContract => typeof(AnimationShown<TSegment, TFrame>.Paused);
        /// <summary>
        /// The duration kept while paused.
        /// </summary>
        public int Duration
        {
            get => duration;
            // For example, paused with { Duration = 0 } gives a new Paused with that duration, and
            // the original is unchanged.
            init => duration = value;
        }

        /// <summary>
        /// Accepts <see cref="AnimationShownReactions{TSegment, TFrame, TContext}"/>.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Paused(this, context);
        }

        /// <summary>
        /// Accepts <see cref="AnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Paused has only the general dispatch, which calls the Paused handler. No
            // unpaused-only overload exists for it.
            return (Ensure.NotNull(cases, nameof(cases))).Paused(this, context);
        }
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Paused(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Writes Duration as the constructor argument, then again as an own field,
					// then the base's empty block. No Unpaused block is written because Paused is
					// not an Unpaused.
					__writer.Fields(1);
					__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Paused_0);
					__writer.WriteScalar<System.Int32>(this.Duration);
					__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Paused(__writer);
					__StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2(__writer);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Paused(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Announces one field and writes Duration as an Int32 scalar under its plain
					// name.
					__writer.Fields(1);
					__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationShown_2_Paused_0);
					__writer.WriteScalar<System.Int32>(this.Duration);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Paused(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Paused(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Nothing is reported: the base has no children, and Duration is a scalar that
					// is not visited.
					__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2(__visitor);
					__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Paused(__visitor);
				}
				void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Forwards to Paused's static registration.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused.__StateRegister(__registry);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
				{
					// Returns when Paused has already been begun, which ends the mutual calls with
					// the base registration.
					if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused)))
						return;
					// Registers Paused as a concrete node with its name, restore-order writer,
					// reader-based factory with a default restore value and visitor. The last slot
					// is null.
					__registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+Paused", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Paused(__writer), __reader => new global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Paused(__visitor), null);
					// Continues to the base rather than Unpaused, since Paused derives straight
					// from the root. The base then registers the other cases.
					global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.__StateRegister(__registry);
				}
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationShown_2_Paused_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Paused", "Duration");
				/// <summary>
				/// ** Generated Field **
				/// </summary>
				private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_AnimationShown_2_Paused_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Animation.AnimationShown`2+Paused", "(Duration)");
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override string ToString()
				{
					// A Paused with duration 12 prints as "Paused { Duration = 12 }".
					StringBuilder __sb = new StringBuilder();
					__sb.Append("Paused");
					__sb.Append(" { ");
					if (PrintMembers(__sb))
						__sb.Append(' ');
					__sb.Append('}');
					return __sb.ToString();
				}
				/// <summary>
				/// The string representation of the members of this <see cref="Paused"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				protected override bool PrintMembers(System.Text.StringBuilder builder)
				{
					// No base level prints anything, so Duration comes first with no leading
					// comma.
					if (base.PrintMembers(builder))
						builder.Append(", ");
					builder.Append("Duration = ");
					builder.Append(Duration);
					return true;
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public override int GetHashCode()
				{
					// For Duration 5 the int hash is 5, so the result is T*(-1521134295) + 5 with
					// wrap-around, where T is the hash of the Paused type.
					return (base.GetHashCode() * -1521134295) + EqualityComparer<int>.Default.GetHashCode(duration);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				public bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused other)
				{
					// A null other fails in the base call before other.duration is read. Two
					// Paused values are equal exactly when their durations match.
					return (object)this == other || base.Equals(other) && EqualityComparer<int>.Default.Equals(duration, other.duration);
				}
				/// <summary>
				/// The copy constructor.
				/// <para/>
				/// ** Generated Constructor **
				/// </summary>
				private Paused(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused original) : base(original)
				{
					// The with expression's copy takes the duration, and an init on Duration may
					// then replace it.
					duration = original.duration;
				}
				/// <summary>
				/// Positional decomposer of <see cref="Paused"/>.
				/// <para/>
				/// ** Generated Method **
				/// </summary>
				public void Deconstruct(out int Duration)
				{
					// Allows a positional pattern such as Paused(var d).
					Duration = this.Duration;
				}
			}
			#endregion
			#region Held
		/// <summary>
        /// An <see cref="Unpaused"/> case in which the animation is held.
        /// </summary>
        internal sealed partial record Held
            : AnimationShown<TSegment, TFrame>.Unpaused,
              global::SuperMetroid.Core.IStateGraphNode,
              IEquatable<AnimationShown<TSegment, TFrame>.Held>
        {
        /// <summary>
        /// Shared instance of Held. The public constructor still allows other instances, but Held
        /// has no fields, so every Held equals this one by Equals and shares its hash. A reference
        /// comparison matches only values taken from here.
        /// </summary>
        internal static AnimationShown<TSegment, TFrame>.Held Instance { get; } = new Held();
        /// <summary>
        /// Equality for Held depends only on this type, since Held adds no fields.
        /// </summary>
        protected override Type EqualityContract => typeof(AnimationShown<TSegment, TFrame>.Held);
        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownReactions{TSegment, TFrame, TContext}"/>.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override void React<TContext>(UnpausedAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Held(this, context);
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override TResult Match<TContext, TResult>(UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Calls the Held handler of the unpaused-only cases and returns its result.
            return (Ensure.NotNull(cases, nameof(cases))).Held(this, context);
        }

        /// <summary>
        /// The general handler set routes a Held to its Held handler as well.
        /// </summary>
        internal override void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Held(this, context);
        }

        internal override TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Returns the general Held handler's result after the cases object has passed
            // Ensure.NotNull.
            return (Ensure.NotNull(cases, nameof(cases))).Held(this, context);
        }
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Held(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Held writes base-first by reusing Unpaused's restore-order chain: the base
					// empty block, the Unpaused empty block, then its own empty block. There is no
					// argument block because Held has no fields. This matches the three Fields(0)
					// reads made by the restore constructors.
					__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__writer);
					__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Held(__writer);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Held(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Held's own block is empty but is still announced so the reader's Fields(0)
					// for this level has something to match.
					__writer.Fields(0);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Held(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Held(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Visits the base and Unpaused levels first, and none of the levels reports a
					// child.
					__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__visitor);
					__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Held(__visitor);
				}
				/// <summary>
				/// ** Generated Constructor **
				/// </summary>
				public Held()
				{
				}
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            [SetsRequiredMembers]
            private Held(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
            {
                // By this point the base and Unpaused restore constructors have each reported the
                // instance and read an empty block. This level reports it a third time and reads
                // Held's own empty block.
                __reader.Created(this);
                __reader.Fields(0);
            }
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                // Forwards to Held's static registration.
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                // Begin must return false for a type that has already begun: this method registers
                // Unpaused, which reaches Held again, and then calls itself directly.
                if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held)))
                    return;
                // Registers Held as a concrete node. Its factory builds a new Held from a reader,
                // so a restored Held is a separate instance from Instance, though still equal to
                // it.
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+Held", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Held(__writer), __reader => new global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Held(__visitor), null);
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
                // This self-call relies on Begin returning false, because Held was begun at the
                // top of this same call.
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override string ToString()
            {
                // No level adds members, so a Held prints as "Held { }".
                StringBuilder __sb = new StringBuilder();
                __sb.Append("Held");
                __sb.Append(" { ");
                if (PrintMembers(__sb))
                    __sb.Append(' ');
                __sb.Append('}');
                return __sb.ToString();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                // Adds no members and passes on the base result, which is false.
                return base.PrintMembers(builder);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override int GetHashCode()
            {
                // Every Held shares one hash, the hash of its EqualityContract.
                return base.GetHashCode();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held other)
            {
                // Held has no fields, so two Held values are equal whenever the base type check
                // passes, whichever instance they are.
                return (object)this == other || base.Equals(other as global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused);
            }
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            private Held(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held original) : base(original)
            {
            }
        }
			#endregion
			#region Ended
		/// <summary>
        /// An <see cref="Unpaused"/> case in which the animation has ended.
        /// </summary>
        internal sealed partial record Ended
            : AnimationShown<TSegment, TFrame>.Unpaused,
              global::SuperMetroid.Core.IStateGraphNode,
              IEquatable<AnimationShown<TSegment, TFrame>.Ended>
        {
        /// <summary>
        /// Shared instance of Ended. Other Ended values built with the public constructor or
        /// restored from a reader still equal it by Equals.
        /// </summary>
        internal static AnimationShown<TSegment, TFrame>.Ended Instance { get; } = new Ended();
        /// <summary>
        /// Equality for Ended depends only on this type, since Ended adds no fields.
        /// </summary>
        protected override Type EqualityContract => typeof(AnimationShown<TSegment, TFrame>.Ended);
        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownReactions{TSegment, TFrame, TContext}"/>.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override void React<TContext>(UnpausedAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Ended(this, context);
        }

        /// <summary>
        /// Accepts <see cref="UnpausedAnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
        /// <para/>
        /// ** Generated Method **
        /// </summary>
				internal override TResult Match<TContext, TResult>(UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Calls the Ended handler of the unpaused-only cases and returns its result.
            return (Ensure.NotNull(cases, nameof(cases))).Ended(this, context);
        }

        /// <summary>
        /// The general handler set also routes an Ended to its Ended handler.
        /// </summary>
        internal override void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        {
            (Ensure.NotNull(reactions, nameof(reactions))).Ended(this, context);
        }

        internal override TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        {
            // Returns the general Ended handler's result after the cases object has passed
            // Ensure.NotNull.
            return (Ensure.NotNull(cases, nameof(cases))).Ended(this, context);
        }
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Ended(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Like Held, this writes three empty blocks in base-to-derived order: the
					// root, Unpaused, then Ended's own.
					__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__writer);
					__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Ended(__writer);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2_Ended(global::SuperMetroid.Core.IStateGraphWriter __writer)
				{
					// Ended's own empty block, announced so the restore constructor's Fields(0)
					// stays aligned.
					__writer.Fields(0);
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Ended(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
				}
				/// <summary>
				/// ** Generated Method **
				/// </summary>
				private void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Ended(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
				{
					// Visits nothing at any level, since Ended and its bases hold no children.
					__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Unpaused(__visitor);
					__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2_Ended(__visitor);
				}
				/// <summary>
				/// ** Generated Constructor **
				/// </summary>
				public Ended()
				{
				}
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            [SetsRequiredMembers]
            private Ended(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
            {
                // Reports the instance after the base and Unpaused constructors have done the
                // same, then reads Ended's own empty block.
                __reader.Created(this);
                __reader.Fields(0);
            }
            void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                // Forwards to Ended's static registration.
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            internal new static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
            {
                // Begin returning false for a type that has already begun is what ends this
                // method, because it reaches itself twice: once through Unpaused and once by the
                // direct call below.
                if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended)))
                    return;
                // Registers Ended as a concrete node with its name, base-first writer,
                // reader-based factory with a default restore value and visitor. The last slot is
                // null.
                __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2+Ended", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2_Ended(__writer), __reader => new global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_AnimationShown_2_Ended(__visitor), null);
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
                // The repeated self-call returns at once through Begin, because Ended was begun at
                // the top of this call.
                global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended.__StateRegister(__registry);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override string ToString()
            {
                // No level adds members, so an Ended prints as "Ended { }".
                StringBuilder __sb = new StringBuilder();
                __sb.Append("Ended");
                __sb.Append(" { ");
                if (PrintMembers(__sb))
                    __sb.Append(' ');
                __sb.Append('}');
                return __sb.ToString();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                // Adds no members and passes on the base result, which is false.
                return base.PrintMembers(builder);
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public override int GetHashCode()
            {
                // Every Ended shares the hash of its EqualityContract.
                return base.GetHashCode();
            }
            /// <summary>
            /// ** Generated Method **
            /// </summary>
            public bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended other)
            {
                // Any two Ended values are equal once the base type check passes, since there are
                // no fields to compare.
                return (object)this == other || base.Equals(other as global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused);
            }
            /// <summary>
            /// ** Generated Constructor **
            /// </summary>
            private Ended(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended original) : base(original)
            {
            }
        }
			#endregion
		#region AnimationShown
		#region Functions
			/// <summary>
			/// Accepts <see cref="AnimationShownReactions{TSegment, TFrame, TContext}"/>.
			/// <para/>
			/// ** Generated Method **
			/// </summary>
			internal abstract void React<TContext>(AnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context);
			/// <summary>
			/// Accepts <see cref="AnimationShownCases{TSegment, TFrame, TContext, TResult}"/> and returns TResult.
			/// <para/>
			/// ** Generated Method **
			/// </summary>
			internal abstract TResult Match<TContext, TResult>(AnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context);
		#endregion
			/// <summary>
			/// Private, so only types nested in AnimationShown can derive from it. Code outside
			/// this record cannot add a case.
			/// </summary>
			private AnimationShown()
			{
			}
			/// <summary>
			/// ** Explicit Implementation **
			/// </summary>
			void IHidingAnimationShown<TSegment, TFrame>.React<TContext>(HidingAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
			{
				(Ensure.NotNull(reactions, nameof(reactions))).Shown(this, context);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphWriter __writer)
			{
				// At the root, the restore order is just the root's own block. Each derived writer
				// decides where this block appears in its output.
				__StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2(__writer);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphWriter __writer)
			{
				// The root has no fields but announces an empty block so the root restore
				// constructor's Fields(0) has a matching entry.
				__writer.Fields(0);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateWriteOwnAll_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphWriter __writer)
			{
				// Writes the same empty block as the Own method. Frame, HeldFrame and Paused call
				// this variant last in their derived-first layout.
				__writer.Fields(0);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
			{
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateVisit_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
			{
				// The root reports no children. Derived visit chains call this first.
				__StateVisitOwn_SuperMetroid_Core_Animation_AnimationShown_2(__visitor);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected void __StateRestoreOwn_SuperMetroid_Core_Animation_AnimationShown_2(global::SuperMetroid.Core.IStateGraphReader __reader)
			{
				// Reads the root's empty block, the same read the root restore constructor makes
				// inline.
				__reader.Fields(0);
			}
			/// <summary>
			/// ** Generated Constructor **
			/// </summary>
			[SetsRequiredMembers]
			protected AnimationShown(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
			{
				// First link of every restore chain: it reports the new instance to the reader,
				// then reads the root's empty block. Each derived restore constructor then repeats
				// the report and reads its own block.
				__reader.Created(this);
				__reader.Fields(0);
			}
			void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
			{
				// Forwards to the root's static registration, which reaches every case.
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.__StateRegister(__registry);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
			{
				// Returns when the root has already been begun. Each case's registration calls
				// back here, and this check ends those loops.
				if (!__registry.Begin(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>)))
					return;
				// The root is abstract, so it gets only a name. Only concrete cases are given a
				// factory to build them from a reader.
				__registry.Name(typeof(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.AnimationShown`2", new global::System.Type[] { typeof(TSegment), typeof(TFrame) }));
				// Registers Unpaused and then each concrete case, so registering the root covers
				// the whole family. Each of these calls reaches the root again and stops at Begin.
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Frame.__StateRegister(__registry);
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.HeldFrame.__StateRegister(__registry);
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Paused.__StateRegister(__registry);
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Held.__StateRegister(__registry);
				global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame>.Ended.__StateRegister(__registry);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			public override string ToString()
			{
				// Each case overrides ToString with its own name. This root version would print
				// "AnimationShown { }", since the root's PrintMembers returns false.
				StringBuilder __sb = new StringBuilder();
				__sb.Append("AnimationShown");
				__sb.Append(" { ");
				if (PrintMembers(__sb))
					__sb.Append(' ');
				__sb.Append('}');
				return __sb.ToString();
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			protected virtual bool PrintMembers(System.Text.StringBuilder builder)
			{
				// Returning false tells the first derived PrintMembers that nothing came before
				// it, so it adds no leading comma.
				return false;
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			public override int GetHashCode()
			{
				// The root hash depends only on the concrete type through EqualityContract.
				// Derived hashes start from a value per type, and cases without fields get one
				// hash per type.
				return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
			}
			/// <summary>
			/// ** Generated Method **
			/// </summary>
			public virtual bool Equals(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame> other)
			{
				// Root equality is the same reference, or a non-null other with exactly the same
				// concrete type. Derived Equals methods put their field checks after this call, so
				// they never read a null other's fields.
				return (object)this == other || (object)other != null && EqualityContract == other.EqualityContract;
			}
			/// <summary>
			/// ** Generated Constructor **
			/// </summary>
			protected AnimationShown(global::SuperMetroid.Core.Animation.AnimationShown<TSegment, TFrame> original)
			{
			}
#endregion
    }
}
