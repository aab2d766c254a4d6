/*
 * Bundles five reactions, one per kind of Mother Brain body cue, and makes the bundle a node in a
 * state graph. Each reaction takes the cue and a caller-supplied context. Registration through
 * Describe gives the registry four things: a name that includes TContext, a writer, a factory that
 * builds the record from a reader, and a visitor. Writing emits each delegate twice, first under
 * parenthesized argument names and then under the plain property names, while visiting reports
 * only the plain-named five. All of these paths use the same order: SetPose, Move, StepAndMove,
 * SpawnHandDust, Signal.
 */
#nullable enable

using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The reactions to each kind of <see cref="MotherBrainBodyCue"/>, each called with the cue
/// and a context.
/// </summary>
internal sealed partial record MotherBrainBodyCueReactions<TContext>(
	Action<MotherBrainBodyCue.SetPose, TContext> SetPose,
	Action<MotherBrainBodyCue.Move, TContext> Move,
	Action<MotherBrainBodyCue.StepAndMove, TContext> StepAndMove,
	Action<MotherBrainBodyCue.SpawnHandDust, TContext> SpawnHandDust,
	Action<MotherBrainBodyCue.Signal, TContext> Signal)
	: IStateGraphNode
{
	/// <summary>
	/// These descriptors use the plain property names and serve the second write group and the
	/// visitor. The type string carries the `1 arity suffix instead of TContext, so every closed
	/// form of the record shares these same descriptor names.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "SetPose");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "Move");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "StepAndMove");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "SpawnHandDust");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "Signal");
	/// <summary>
	/// The parenthesized names label the same five values in the first write group, which keeps
	/// them distinct from the plain-named copies written after them.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "(SetPose)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "(Move)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "(StepAndMove)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "(SpawnHandDust)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", "(Signal)");

	/// <summary>
	/// Serves as the registered writer. It writes a Fields(5) header and then five Field/Write
	/// pairs in declaration order, then hands off to the plain-named group. A written instance
	/// therefore holds two groups of five entries, and each delegate appears in both groups.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(IStateGraphWriter __writer)
	{
		// The count passed here matches the five Field/Write pairs that follow. It has to be kept
		// in step if a reaction is added or removed.
		__writer.Fields(5);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_0);
		__writer.Write(SetPose);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_1);
		__writer.Write(Move);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_2);
		__writer.Write(StepAndMove);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_3);
		__writer.Write(SpawnHandDust);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_4);
		__writer.Write(Signal);
		// The plain-named group is written last, after every argument-named entry.
		__StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(IStateGraphWriter __writer)
	{
		// This group is headed by its own count, the same as the argument group, so each group
		// states its own size.
		__writer.Fields(5);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_0);
		__writer.Write(SetPose);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_1);
		__writer.Write(Move);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_2);
		__writer.Write(StepAndMove);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_3);
		__writer.Write(SpawnHandDust);
		__writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_4);
		__writer.Write(Signal);
	}

	/// <summary>
	/// Reports the five delegates as children under their plain descriptors only. The parenthesized
	/// argument descriptors play no part in visiting.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_0, SetPose);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_1, Move);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_2, StepAndMove);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_3, SpawnHandDust);
		__visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1_4, Signal);
	}

	/// <summary>
	/// This is the visit entry given to the registry, and it forwards straight to the own-field
	/// visit.
	/// </summary>
	private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(__visitor);
	}

	/// <summary>
	/// Because this is an explicit interface implementation, it is reachable only through
	/// IStateGraphNode. It forwards to the static registration, which can also be called without an
	/// instance.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, the method returns before Node is called, so nothing is
		// registered in that call.
		if (!__registry.Begin(typeof(MotherBrainBodyCueReactions<TContext>)))
		{
			return;
		}
		// The name pairs the `1 type string with typeof(TContext), so for example the int and
		// string forms get different names. The writer uses the two-group restore-order write, and
		// the reader builds a new record from the reader and a default StateGraphRestore. The
		// visitor uses the plain-named visit, and the final argument is passed as null.
		__registry.Node<MotherBrainBodyCueReactions<TContext>>(
			new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueReactions`1", new Type[] { typeof(TContext) }),
			(IStateGraphWriter __writer, MotherBrainBodyCueReactions<TContext> __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(__writer),
			(IStateGraphReader __reader) => new MotherBrainBodyCueReactions<TContext>(__reader, default(StateGraphRestore)),
			(MotherBrainBodyCueReactions<TContext> __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyCueReactions_1(__visitor),
			null);
	}
}
