/*
 * Carries an animation together with the place to resume it from, plus a CountsOn flag that only
 * CountingOn sets to true, and describes all three to the state graph. A continuation built
 * through the positional constructor, or as default, leaves CountsOn false. Writing puts the two
 * constructor arguments first and the three own fields after them, so the flag appears only in the
 * own section. Visiting reports the animation as the only child, and registration registers the
 * animation type after this node.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

///<summary>
/// An animation and the position to carry on from when playing it.
///</summary>
///<remarks>
/// Most animations start at the beginning, and for those the <see cref="Animation">animation</see>
/// alone says everything worth saying.
///</remarks>
///<typeparam name="TSegment">What the animation makes a screen of.</typeparam>
///<param name="Animation">The frames and what to do on each.</param>
///<param name="Place">Where within them to carry on from.</param>
internal readonly partial record struct AnimationContinuation<TSegment>(Animation<TSegment> Animation, AnimationPlace Place)
	: IStateGraphNode
	where TSegment : struct
{
	///<summary>
	/// Whether this continuation still counts for anything.
	///</summary>
	internal bool CountsOn { get; private init; }

	///<summary>
	/// A continuation that is counting on.
	///</summary>
	internal static AnimationContinuation<TSegment> CountingOn(Animation<TSegment> animation, AnimationPlace place)
	{
		// CountsOn has a private init accessor, so this object initializer is the way shown to get
		// a continuation whose flag is true; copies made with a with expression keep whatever
		// value the source had.
		return new AnimationContinuation<TSegment>(animation, place) { CountsOn = true };
	}

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationContinuation_1(
		IStateGraphWriter __writer)
	{
		// Only Animation and Place are constructor arguments, so this section has two entries,
		// while the own section below has three.
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationContinuation_1_0);
		__writer.Write(Animation);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Animation_AnimationContinuation_1_1);
		// Place goes through WriteValue and CountsOn through WriteScalar, unlike Animation, which
		// uses Write; each member uses the same call in both sections.
		__writer.WriteValue(Place);
		__StateWriteOwn_SuperMetroid_Core_Animation_AnimationContinuation_1(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationContinuation_1(
		IStateGraphWriter __writer)
	{
		__writer.Fields(3);
		__writer.Field(
			__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_0);
		__writer.Write(Animation);
		__writer.Field(
			__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_1);
		__writer.WriteValue(Place);
		__writer.Field(
			__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_2);
		// The flag is written only here, after Animation and Place, and has no argument
		// counterpart.
		__writer.WriteScalar(CountsOn);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationContinuation_1(
		IStateGraphVisitor __visitor)
	{
		__visitor.Child(
			__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_0,
			Animation);
	}

	private void __StateVisit_SuperMetroid_Core_Animation_AnimationContinuation_1(
		IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Animation_AnimationContinuation_1(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(
		IStateGraphRegistry __registry)
	{
		// When Begin returns false, neither this node nor Animation<TSegment> is registered by
		// this call.
		if (!__registry.Begin(typeof(AnimationContinuation<TSegment>)))
		{
			return;
		}

		__registry.Node<AnimationContinuation<TSegment>>(
			new StateGraphName(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				typeof(TSegment)),
			(__writer, __value) =>
				__value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationContinuation_1(__writer),
			__reader => new AnimationContinuation<TSegment>(
				__reader,
				default(StateGraphRestore)),
			(__value, __visitor) =>
				__value.__StateVisit_SuperMetroid_Core_Animation_AnimationContinuation_1(__visitor),
			null);

		// Registering the animation type after the node means that describing a continuation also
		// describes the Animation<TSegment> it holds.
		Animation<TSegment>.__StateRegister(__registry);
	}

	/// <summary>
	/// Because these descriptors live in static fields, one set exists for each closed
	/// AnimationContinuation&lt;TSegment&gt;; the owner string ends in `1 for its single type
	/// parameter.
	/// </summary>
	private static readonly StateGraphField
		__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_0 =
			new StateGraphField(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				@"Animation");
	private static readonly StateGraphField
		__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_1 =
			new StateGraphField(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				@"Place");
	private static readonly StateGraphField
		__StateField_SuperMetroid_Core_Animation_AnimationContinuation_1_2 =
			new StateGraphField(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				@"CountsOn");
	/// <summary>
	/// Argument descriptors exist only for Animation and Place; CountsOn has no parenthesized entry
	/// because it is not a constructor parameter.
	/// </summary>
	private static readonly StateGraphField
		__StateArgumentField_SuperMetroid_Core_Animation_AnimationContinuation_1_0 =
			new StateGraphField(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				@"(Animation)");
	private static readonly StateGraphField
		__StateArgumentField_SuperMetroid_Core_Animation_AnimationContinuation_1_1 =
			new StateGraphField(
				@"SuperMetroid.Core.Animation.AnimationContinuation`1",
				@"(Place)");
}
