/*
 * Pairs one play case per beat form, Unpaused and Pause, into a record and describes it to the
 * state graph. Registration gives the registry a name built from all four type arguments, a
 * writer, a reader that goes through a constructor taking the reader, and a visitor, and then
 * registers both beat forms. The writer puts the constructor arguments first and the record's own
 * fields after them, and the visitor walks the same two cases as children.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

///<summary>
/// The pattern used to play an <see cref="AnimationBeat{TFrame, TEvent}"/>, with a case for each of
/// the two forms a beat can take. Paused and unpaused beats are looked at differently.
///</summary>
///<typeparam name="TFrame">What the beat displays.</typeparam>
///<typeparam name="TEvent">What the beat reports.</typeparam>
///<typeparam name="TPlay">What playing the form gives.</typeparam>
///<typeparam name="TResult">What the two cases agree the match is.</typeparam>
///<param name="Unpaused">What an <see cref="AnimationBeat{TFrame, TEvent}.Unpaused"/> becomes.</param>
///<param name="Pause">What an <see cref="AnimationBeat{TFrame, TEvent}.Pause"/> of a beat
/// becomes.</param>
internal sealed partial record AnimationBeatCases<TFrame, TEvent, TPlay, TResult>(
	PlayCase<AnimationBeat<TFrame, TEvent>.Unpaused, TPlay, TResult> Unpaused,
	PlayCase<AnimationBeat<TFrame, TEvent>.Pause, TPlay, TResult> Pause) : IStateGraphNode where TFrame : struct
{
	/// <summary>
	/// Because static fields of a generic type are separate for each set of type arguments, these
	/// descriptors are built once per closed AnimationBeatCases type; the owner string ends in `4
	/// for the four type parameters.
	/// </summary>
	private static readonly StateGraphField
		__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_0 =
			new StateGraphField(@"SuperMetroid.Core.Animation.AnimationBeatCases`4", @"Unpaused");

	private static readonly StateGraphField
		__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_1 =
			new StateGraphField(@"SuperMetroid.Core.Animation.AnimationBeatCases`4", @"Pause");

	/// <summary>
	/// The parenthesized names label the same two members when they are written as constructor
	/// arguments, which keeps those entries apart from the own-field entries under the plain names.
	/// </summary>
	private static readonly StateGraphField
		__StateArgumentField_SuperMetroid_Core_Animation_AnimationBeatCases_4_0 =
			new StateGraphField(@"SuperMetroid.Core.Animation.AnimationBeatCases`4", @"(Unpaused)");

	private static readonly StateGraphField
		__StateArgumentField_SuperMetroid_Core_Animation_AnimationBeatCases_4_1 =
			new StateGraphField(@"SuperMetroid.Core.Animation.AnimationBeatCases`4", @"(Pause)");

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationBeatCases_4(
		IStateGraphWriter __writer)
	{
		// Declares the two argument entries that the Field and Write pairs below supply.
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationBeatCases_4_0);
		__writer.Write(Unpaused);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationBeatCases_4_1);
		__writer.Write(Pause);
		// As a result, each case is written twice: once under its argument name and once under its
		// own name, both times in the order Unpaused then Pause.
		__StateWriteOwn_SuperMetroid_Core_Animation_AnimationBeatCases_4(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationBeatCases_4(
		IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_0);
		__writer.Write(Unpaused);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_1);
		__writer.Write(Pause);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationBeatCases_4(
		IStateGraphVisitor __visitor)
	{
		// Both cases are reported as children under their plain field names, in the same order the
		// writer uses.
		__visitor.Child(
			__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_0,
			Unpaused);
		__visitor.Child(
			__StateField_SuperMetroid_Core_Animation_AnimationBeatCases_4_1,
			Pause);
	}

	private void __StateVisit_SuperMetroid_Core_Animation_AnimationBeatCases_4(
		IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Animation_AnimationBeatCases_4(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, the method returns at once, so neither the node nor the two
		// beat types below are registered by this call.
		if (!__registry.Begin(typeof(AnimationBeatCases<TFrame, TEvent, TPlay, TResult>)))
		{
			return;
		}

		__registry.Node<AnimationBeatCases<TFrame, TEvent, TPlay, TResult>>(
			new StateGraphName(
				@"SuperMetroid.Core.Animation.AnimationBeatCases`4",
				typeof(TFrame),
				typeof(TEvent),
				typeof(TPlay),
				typeof(TResult)),
			(__writer, __value) =>
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationBeatCases_4(__writer),
			__reader => new AnimationBeatCases<TFrame, TEvent, TPlay, TResult>(
				__reader,
				default(StateGraphRestore)),
			(__value, __visitor) =>
				__value.__StateVisit_SuperMetroid_Core_Animation_AnimationBeatCases_4(__visitor),
			null);

		// The beat types the cases are built from are registered after the node itself, so
		// describing this record also describes both beat forms for the same TFrame and TEvent.
		AnimationBeat<TFrame, TEvent>.Unpaused.__StateRegister(__registry);
		AnimationBeat<TFrame, TEvent>.Pause.__StateRegister(__registry);
	}
}
