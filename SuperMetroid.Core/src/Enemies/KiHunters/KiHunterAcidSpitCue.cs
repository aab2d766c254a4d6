/*
 * Defines the closed set of cues the acid-spit animation emits. Each case dispatches itself to its
 * matching method on a reactions handler and passes the caller's context along.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

internal abstract partial record KiHunterAcidSpitCue
{
    /// <summary>
    /// The private constructor limits subclasses to the nested Launch and Signal records.
    /// </summary>
    private KiHunterAcidSpitCue()
    {
    }

    internal abstract void React<TContext>(KiHunterAcidSpitCueReactions<TContext> reactions, TContext context);

    internal sealed partial record Launch : KiHunterAcidSpitCue
    {
        internal override void React<TContext>(KiHunterAcidSpitCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, nameof(reactions)).Launch(this, context);
    }

    internal sealed partial record Signal(KiHunterAcidSpitCueKind Kind) : KiHunterAcidSpitCue
    {
        internal override void React<TContext>(KiHunterAcidSpitCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
    }
}
