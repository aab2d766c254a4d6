/*
 * Defines the step records of the frontend sequence graph and lets a state graph save, rebuild and
 * walk them. Each concrete step registers a node made of three parts: a writer, a constructor that
 * reads the step back, and a visitor. The writer emits the constructor arguments first, then one
 * block of own members per class level, from the subtype down to the base. Registration is guarded
 * by Begin, so a type reached twice is described once.
 */
using System.Buffers;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// One step in the frontend's declarative sequence graph
/// (<see cref="FrontendSequenceRules"/>). The <see cref="Stepless"/> subtype runs
/// its phase without touching the in-flight transition's step record. The typed
/// subtype <see cref="Of{TStep}"/> also carries the <typeparamref name="TStep"/>
/// record the phase expects; for transition phases that flow through
/// <c>ITransitionableFrontendGamePhase&lt;TStep&gt;</c>, the runner installs it
/// via <c>StartTransition</c> before running the phase. The separation lets the
/// runner's `switch (step)` pattern — phase type alone or phase and step record
/// together — stay exhaustive without a sentinel "no step" value inside the typed
/// step.
/// </summary>
internal abstract partial record SequenceStep(IGamePhase Phase) : IStateGraphNode
{
	/// <summary>
	/// Labels Phase when it is written as a member of the base record. The parenthesized twin below
	/// labels it as a constructor argument, so one record's stream carries the same value under
	/// both names.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SequenceStep_0 =
		new StateGraphField(
			"SuperMetroid.Core.Frontend.SequenceStep",
			"Phase");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_0 =
		new StateGraphField(
			"SuperMetroid.Core.Frontend.SequenceStep",
			"(Phase)");
	/// <summary>
	/// Exposes Phase as the value of the base record's single positional constructor argument.
	/// </summary>
	protected IGamePhase __StateArgument_SuperMetroid_Core_Frontend_SequenceStep_0()
	{
		return Phase;
	}
	/// <summary>
	/// Writes the argument block with Phase first, then the own-member block. The reading side
	/// depends on the blocks arriving in that order.
	/// </summary>
	protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_0);
		__writer.Write(Phase);
		__StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep(__writer);
	}
	protected void __StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_SequenceStep_0);
		__writer.Write(Phase);
	}
	/// <summary>
	/// Gives the same output as the own-member writer. Subtypes call this one after their own
	/// block, so the base's Phase always follows the subtype's members in the stream.
	/// </summary>
	protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Frontend_SequenceStep_0);
		__writer.Write(Phase);
	}
	protected void __StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Frontend_SequenceStep_0, Phase);
	}
	protected void __StateVisit_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep(__visitor);
	}
	/// <summary>
	/// Phase is passed to Fixed rather than assigned, because the positional property is set only
	/// through the constructor, which has already run by now.
	/// </summary>
	protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_SequenceStep(IStateGraphReader __reader)
	{
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_Core_Frontend_SequenceStep_0);
		__reader.Fixed(
			Phase);
	}
	void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// A false result from Begin means this type is already registered or in progress, so
		// returning here stops duplicate entries.
		if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SequenceStep))) { return; }
		// Only a name is recorded, with no Node: an abstract record cannot be constructed by a
		// reader.
		__registry.Name(typeof(global::SuperMetroid.Core.Frontend.SequenceStep), new StateGraphName("SuperMetroid.Core.Frontend.SequenceStep", new Type[] { }));
		// Only Stepless is reached from here. Of<TStep> needs a type argument, so each closed
		// Of<TStep> registers itself through its own Describe.
		SequenceStep.Stepless.__StateRegister(__registry);
	}
	/// <summary>
	/// Phase with no per-step record. The sequence runner runs the phase
	/// and proceeds to the next graph step or returns null to wait for an external
	/// event (open → run, sustained demo, autorepeating attract, sustained
	/// gameplay).
	/// </summary>
	internal sealed partial record Stepless(IGamePhase Phase) : SequenceStep(Phase), IStateGraphNode
	{
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Stepless_0 =
			new StateGraphField(
				"SuperMetroid.Core.Frontend.SequenceStep+Stepless",
				"(Phase)");
		/// <summary>
		/// The Stepless stream is an argument block with Phase, then an empty own block, then the
		/// base block with Phase again. Adding a member means changing both this writer and the
		/// reading constructor in step.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SequenceStep_Stepless(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(global::SuperMetroid.Core.Frontend.SequenceStep.Stepless.__StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Stepless_0);
			__writer.Write(Phase);
			__StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep_Stepless(__writer);	__StateWriteOwnAll_SuperMetroid_Core_Frontend_SequenceStep(__writer);
		}
		private void __StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep_Stepless(IStateGraphWriter __writer)
		{
			// Stepless has no members of its own, but it still writes an empty block, so every
			// class level contributes exactly one block.
			__writer.Fields(0);
		}
		private void __StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep_Stepless(IStateGraphVisitor __visitor)
		{
		}
		/// <summary>
		/// Visits the base's Phase first and then this level's members, which for Stepless are
		/// none.
		/// </summary>
		private void __StateVisit_SuperMetroid_Core_Frontend_SequenceStep_Stepless(IStateGraphVisitor __visitor)
		{
			__StateVisit_SuperMetroid_Core_Frontend_SequenceStep(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep_Stepless(__visitor);
		}
		/// <summary>
		/// Stepless names IStateGraphNode again in its base list, so this explicit Describe
		/// replaces the base's for Stepless instances and registers the concrete node.
		/// </summary>
		void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SequenceStep.Stepless))) { return; }
			__registry.Node<global::SuperMetroid.Core.Frontend.SequenceStep.Stepless>(
				new StateGraphName("SuperMetroid.Core.Frontend.SequenceStep+Stepless", new Type[] { }),
				(IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.SequenceStep.Stepless __value) =>
				{
					__value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SequenceStep_Stepless(__writer);
				},
				(IStateGraphReader __reader) =>
				{
					// Passing default(StateGraphRestore) selects the constructor overload that
					// rebuilds the step from the reader.
					return new global::SuperMetroid.Core.Frontend.SequenceStep.Stepless(
						__reader, default(StateGraphRestore));
				},
				(global::SuperMetroid.Core.Frontend.SequenceStep.Stepless __value, IStateGraphVisitor __visitor) =>
				{
					__value.__StateVisit_SuperMetroid_Core_Frontend_SequenceStep_Stepless(__visitor);
				});
		}
	}

	/// <summary>
	/// Phase paired with a <typeparamref name="TStep"/> record. Used by phases that
	/// flow through <c>ITransitionableFrontendGamePhase&lt;TStep&gt;</c>; the
	/// sequence runner installs the record via <c>StartTransition</c> before
	/// running the phase, waits for the transition gate to release, then runs the
	/// next graph step.
	/// </summary>
	internal sealed partial record Of<TStep>(IGamePhase Phase, TStep Step) : SequenceStep(Phase), IStateGraphNode
	{
		/// <summary>
		/// Labels Step as this record's own member. The parenthesized fields that follow label
		/// Phase and Step as constructor arguments.
		/// </summary>
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_0 =
			new StateGraphField(
				"SuperMetroid.Core.Frontend.SequenceStep+Of`1",
				"Step");
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_0 =
			new StateGraphField(
				"SuperMetroid.Core.Frontend.SequenceStep+Of`1",
				"(Phase)");
		private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_1 =
			new StateGraphField(
				"SuperMetroid.Core.Frontend.SequenceStep+Of`1",
				"(Step)");
		/// <summary>
		/// For an Of&lt;X&gt;, the stream is an argument block [(Phase), (Step)], then an own block
		/// [Step], then the base block [Phase]. That makes four values in total, in an order the
		/// reader must match.
		/// </summary>
		private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SequenceStep_Of_1(IStateGraphWriter __writer)
		{
			__writer.Fields(2);
			__writer.Field(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>.__StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_0);
			__writer.Write(Phase);
			__writer.Field(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>.__StateArgumentField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_1);
			__writer.Write(Step);
			__StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep_Of_1(__writer);	__StateWriteOwnAll_SuperMetroid_Core_Frontend_SequenceStep(__writer);
		}
		private void __StateWriteOwn_SuperMetroid_Core_Frontend_SequenceStep_Of_1(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>.__StateField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_0);
			__writer.Write(Step);
		}
		private void __StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep_Of_1(IStateGraphVisitor __visitor)
		{
			// Step is handed to the visitor as a child, so a graph walk continues into the step
			// record itself.
			__visitor.Child(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>.__StateField_SuperMetroid_Core_Frontend_SequenceStep_Of_1_0, Step);
		}
		private void __StateVisit_SuperMetroid_Core_Frontend_SequenceStep_Of_1(IStateGraphVisitor __visitor)
		{
			// Base first, then own: Phase is visited before Step.
			__StateVisit_SuperMetroid_Core_Frontend_SequenceStep(__visitor);
			__StateVisitOwn_SuperMetroid_Core_Frontend_SequenceStep_Of_1(__visitor);
		}
		void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
		{
			__StateRegister(__registry);
		}
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			// Begin is keyed on the closed type, so Of<A> and Of<B> each register once,
			// independently.
			if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>))) { return; }
			__registry.Node<global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>>(
				new StateGraphName("SuperMetroid.Core.Frontend.SequenceStep+Of`1", new Type[] { typeof(TStep) }),
				(IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep> __value) =>
				{
					__value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_SequenceStep_Of_1(__writer);
				},
				(IStateGraphReader __reader) =>
				{
					return new global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep>(
						__reader, default(StateGraphRestore));
				},
				(global::SuperMetroid.Core.Frontend.SequenceStep.Of<TStep> __value, IStateGraphVisitor __visitor) =>
				{
					__value.__StateVisit_SuperMetroid_Core_Frontend_SequenceStep_Of_1(__visitor);
				});
		}
	}
}
