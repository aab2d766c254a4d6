// This file owns the value model for model-to-render communication.
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
internal abstract partial record SporeSpawnCue
{
    /// <summary>
    /// The private constructor means only the records nested here can derive from SporeSpawnCue, so
    /// the set of cue cases is closed to those declared in this record.
    /// </summary>
    private SporeSpawnCue()
    {
    }

    /// <summary>
    /// Each case overrides this to call its own method on reactions, passing itself and the
    /// caller's context unchanged, so a consumer handles every cue without type tests.
    /// </summary>
    internal abstract void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context);

    internal sealed partial record ShowDeathShade(SporeSpawnDeathFadeStep DeathShadeStep) : SporeSpawnCue
    {
        /// <summary>
        /// reactions goes through Ensure.NotNull before the dispatch call; each case below repeats
        /// this same pattern.
        /// </summary>
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).ShowDeathShade(this, context);
    }


    internal sealed partial record QueueSound(
        SoundEffectId Sound) : SporeSpawnCue
    {
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).QueueSound(this, context);
    }

    internal sealed partial record SetMovement(SporeSpawnMovement Movement) : SporeSpawnCue
    {
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).SetMovement(this, context);
    }

    internal sealed partial record SetSway(
        SporeSpawnSwayRadius Radius,
        TurnStep Step) : SporeSpawnCue
    {
        /// <summary>
        /// Radius and Step travel together, so the consumer receives both sway values in one call.
        /// </summary>
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).SetSway(this, context);
    }

    internal sealed partial record SetSporeGeneration(bool SporeGenerationSuppressed) : SporeSpawnCue
    {
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).SetSporeGeneration(this, context);
    }

    internal sealed partial record Signal(SporeSpawnCueKind Kind) : SporeSpawnCue
    {
        /// <summary>
        /// Signal carries only a kind value, for cues that need no other payload.
        /// </summary>
        internal override void React<TContext>(SporeSpawnCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions).Signal(this, context);
    }
}
