/*
 * Defines the case table for unpaused animation beats and the unpaused segment player, and
 * connects both to a state graph so they can be written, visited and restored.
 * UnpausedAnimationSegments provides two hooks to the inherited AnimationSegmentPlay. Pass matches
 * each beat against UnpausedBeatPlays, and Shown returns the outcome unchanged. For saving, each
 * type registers itself with a registry, supplying a writer, a reader-based constructor and a
 * visitor, and then registers the types it holds. Writes always put inherited data before the
 * type's own data, and restoring reads in that same order.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// Play cases for the unpaused beat shape, one for each kind of beat.
/// </summary>
internal sealed partial record UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult>(
	PlayCase<AnimationBeat<TFrame, TEvent>.Frame, TPlay, TResult> Frame,
	PlayCase<AnimationBeat<TFrame, TEvent>.HeldFrame, TPlay, TResult> HeldFrame,
	PlayCase<AnimationBeat<TFrame, TEvent>.Event, TPlay, TResult> Event,
	PlayCase<AnimationBeat<TFrame, TEvent>.Marker, TPlay, TResult> Marker)
	: IStateGraphNode
	where TFrame : struct
{
	/// <summary>
	/// Hands off to the static registration, so registering can start from any instance of this
	/// closed type.
	/// </summary>
	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult>.__StateRegister(__registry);

	/// <summary>
	/// Writes the four cases under the parenthesised argument keys, then writes them again through
	/// the own-write under the plain keys. Each PlayCase therefore appears twice in the stream, and
	/// a reader must expect both blocks in this order.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(IStateGraphWriter __writer)
	{
		// The count announced here must equal the number of Field/Write pairs that follow it.
		__writer.Fields(4);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_0);
		__writer.Write(this.Frame);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_1);
		__writer.Write(this.HeldFrame);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_2);
		__writer.Write(this.Event);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_3);
		__writer.Write(this.Marker);
		// The plain-key block always comes after the argument-key block.
		__StateWriteOwn_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(IStateGraphWriter __writer)
	{
		__writer.Fields(4);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_0);
		__writer.Write(this.Frame);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_1);
		__writer.Write(this.HeldFrame);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_2);
		__writer.Write(this.Event);
		__writer.Field(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_3);
		__writer.Write(this.Marker);
	}

	/// <summary>
	/// The visitor receives each case as a child under its plain field key, never under the
	/// argument key.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_0, this.Frame);
		__visitor.Child(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_1, this.HeldFrame);
		__visitor.Child(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_2, this.Event);
		__visitor.Child(__StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_3, this.Marker);
	}

	private void __StateVisit_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(__visitor);

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin reports false, registration stops here. This keeps the type from registering
		// again and prevents endless recursion through types that refer back to each other.
		if (!__registry.Begin(typeof(UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult>)))
			return;
		// The name pairs the open generic name with the four type arguments, so each closed type
		// gets its own name. Restoring goes through the reader constructor with a default
		// StateGraphRestore.
		__registry.Node<UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult>>(new StateGraphName("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", new[] { typeof(TFrame), typeof(TEvent), typeof(TPlay), typeof(TResult) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(__writer), __reader => new UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult>(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4(__visitor), null);
		// Registers the four beat kinds that the cases are typed on, so they can be written when
		// reached through this record.
		AnimationBeat<TFrame, TEvent>.Frame.__StateRegister(__registry);
		AnimationBeat<TFrame, TEvent>.HeldFrame.__StateRegister(__registry);
		AnimationBeat<TFrame, TEvent>.Event.__StateRegister(__registry);
		AnimationBeat<TFrame, TEvent>.Marker.__StateRegister(__registry);
	}

	/// <summary>
	/// Plain field keys pair the open type name with the member name. The writer and the visitor
	/// both use them.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_0 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "Frame");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_1 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "HeldFrame");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_2 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "Event");

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_3 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "Marker");

	/// <summary>
	/// Argument keys wrap the member name in parentheses, which keeps them apart from the plain
	/// keys of the same members.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_0 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "(Frame)");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_1 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "(HeldFrame)");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_2 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "(Event)");

	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Animation_UnpausedAnimationBeatCases_4_3 = new("SuperMetroid.Core.Animation.UnpausedAnimationBeatCases`4", "(Marker)");
}

/// <summary>
/// Segment playback for the unpaused shape: each beat is matched against <c>UnpausedBeatPlays</c> and its outcome is
/// shown unchanged.
/// </summary>
internal sealed partial class UnpausedAnimationSegments<TSegment, TFrame, TEvent>
	: AnimationSegmentPlay<TSegment, TFrame, TEvent, AnimationBeat<TFrame, TEvent>.Unpaused, AnimationShown<TSegment, TFrame>.Unpaused>, IUnpausedAnimationPlay<TSegment, TFrame, TEvent>, IStateGraphNode
	where TSegment : struct where TFrame : struct
{
	/// <summary>
	/// Without an explicit required set, the required segments come from EveryMember("segments").
	/// </summary>
	internal UnpausedAnimationSegments(IReadOnlyDictionary<TSegment, AnimationBeat<TFrame, TEvent>.Unpaused[]> segments) : this(segments, EveryMember("segments")) { }

	internal UnpausedAnimationSegments(IReadOnlyDictionary<TSegment, AnimationBeat<TFrame, TEvent>.Unpaused[]> segments, IEnumerable<TSegment> required) : base(segments, required) { }

	/// <summary>
	/// Implements the interface by forwarding to the inherited PlayToNextFrame with the same ref
	/// arguments and returning its result through the interface type.
	/// </summary>
	IUnpausedHidingAnimationShown<TSegment, TFrame> IUnpausedAnimationPlay<TSegment, TFrame, TEvent>.PlayToNextFrame(ref Animation<TSegment> animation, ref AnimationPlace place, Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?>? react) => PlayToNextFrame(ref animation, ref place, react);

	/// <summary>
	/// The null check runs before Match. The play state is passed by ref so the matched case can
	/// change it for the caller.
	/// </summary>
	private protected override AnimationShown<TSegment, TFrame>.Unpaused Pass(AnimationBeat<TFrame, TEvent>.Unpaused beat, ref Play play) => Ensure.NotNull(beat, nameof(beat)).Match(UnpausedBeatPlays, ref play);

	/// <summary>
	/// The unpaused shape needs no conversion, so the matched outcome is what is shown.
	/// </summary>
	private protected override AnimationShown<TSegment, TFrame>.Unpaused Shown(AnimationShown<TSegment, TFrame>.Unpaused outcome) => outcome;

	/// <summary>
	/// Inherited state is written before this type's own block, matching the order the reader
	/// constructor restores.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(IStateGraphWriter __writer)
	{
		__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationSegmentPlay_5(__writer);
		__StateWriteOwn_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(IStateGraphWriter __writer)
	{
		// A zero count is still written, so the reader's Fields(0) finds it.
		__writer.Fields(0);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(IStateGraphVisitor __visitor)
	{
	}

	private void __StateVisit_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Animation_AnimationSegmentPlay_5(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(__visitor);
	}

	/// <summary>
	/// Tells the compiler that this constructor sets all required members, so the registry can
	/// build instances from a reader without an object initializer.
	/// </summary>
	[SetsRequiredMembers]
	private UnpausedAnimationSegments(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
	{
		// The instance is reported as created only after the base has restored its state, and just
		// before this type's own (empty) field block is read.
		__reader.Created(this);
		__reader.Fields(0);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => UnpausedAnimationSegments<TSegment, TFrame, TEvent>.__StateRegister(__registry);

	/// <summary>
	/// Hides the base's static registration. The base registration still runs, explicitly, as the
	/// last step below.
	/// </summary>
	internal new static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(UnpausedAnimationSegments<TSegment, TFrame, TEvent>)))
			return;
		__registry.Node<UnpausedAnimationSegments<TSegment, TFrame, TEvent>>(new StateGraphName("SuperMetroid.Core.Animation.UnpausedAnimationSegments`3", new[] { typeof(TSegment), typeof(TFrame), typeof(TEvent) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(__writer), __reader => new UnpausedAnimationSegments<TSegment, TFrame, TEvent>(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Animation_UnpausedAnimationSegments_3(__visitor), null);
		// Registers the beat and shown types this player handles, then the closed base type it
		// derives from.
		AnimationBeat<TFrame, TEvent>.Unpaused.__StateRegister(__registry);
		AnimationShown<TSegment, TFrame>.Unpaused.__StateRegister(__registry);
		AnimationSegmentPlay<TSegment, TFrame, TEvent, AnimationBeat<TFrame, TEvent>.Unpaused, AnimationShown<TSegment, TFrame>.Unpaused>.__StateRegister(__registry);
	}
}
