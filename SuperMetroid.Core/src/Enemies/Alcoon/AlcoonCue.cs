/*
 * Defines a closed set of Alcoon animation cues: a signal carrying a kind, or a fire cue carrying
 * a fireball launch. Match hands each cue to the matching handler function in an AlcoonCueCases
 * record.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Alcoon;

// An Alcoon's single animation event kind; the controller matches the event's kind.
[global::SuperMetroid.Core.StateGraph]
internal abstract partial record AlcoonCue
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so Match needs just the Signal
    /// and Fire handlers.
    /// </summary>
    private AlcoonCue()
    {
    }

    internal sealed partial record Signal(AlcoonCueKind Kind) : AlcoonCue
    {
        /// <summary>
        /// Passes cases through Ensure.NotNull, then calls its Signal handler with this cue and the
        /// context.
        /// </summary>
        internal override TResult Match<TContext, TResult>(AlcoonCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, "cases").Signal(this, context);
    }

    // The cue that carries the fireball launch.
    internal sealed partial record Fire(AlcoonFireballLaunch Launch) : AlcoonCue
    {
        internal override TResult Match<TContext, TResult>(AlcoonCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, "cases").Fire(this, context);
    }

    internal abstract TResult Match<TContext, TResult>(AlcoonCueCases<TContext, TResult> cases, TContext context);
}

[global::SuperMetroid.Core.StateGraph]
internal sealed partial record AlcoonCueCases<TContext, TResult>(
    Func<AlcoonCue.Fire, TContext, TResult> Fire, Func<AlcoonCue.Signal, TContext, TResult> Signal);
