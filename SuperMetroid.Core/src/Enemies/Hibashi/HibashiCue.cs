/*
 * A closed set of Hibashi cues, either an eruption step or a signal of some kind, each handled by
 * calling React, which invokes the matching handler on a reactions object.
 */
namespace SuperMetroid.Core.Enemies.Hibashi;

internal abstract partial record HibashiCue {
	/// <summary>
	/// The private constructor means only the nested records can derive from this type.
	/// </summary>
	private HibashiCue() {
	}

	internal sealed partial record EruptionStep(HibashiEruptionStep Step) : HibashiCue {
		internal override void React<TContext>(
			HibashiCueReactions<TContext> reactions,
			TContext context)
			=> Ensure.NotNull(reactions, nameof(reactions)).EruptionStep(this, context);
	}

	internal sealed partial record Signal(HibashiCueKind Kind) : HibashiCue {
		internal override void React<TContext>(
			HibashiCueReactions<TContext> reactions,
			TContext context)
			=> Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
	}

	internal abstract void React<TContext>(
		HibashiCueReactions<TContext> reactions,
		TContext context);
}
