using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// One NPC-side synchronization cue emitted by a Crocomire frame sequence.
/// </summary>
internal abstract partial record CrocomireBodyCue
{
    /// <summary>
    /// Accepts a closed cue visitor.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(
        CrocomireBodyCueCases<TContext, TResult> cases,
        TContext context);

    /// <summary>
    /// Private, so only the nested records can derive; the cue set stays closed and Match needs one
    /// handler per case.
    /// </summary>
    private CrocomireBodyCue()
    {
    }

    /// <summary>
    /// Array-body primitive step cue.
    /// </summary>
    internal sealed partial record Step(CrocomireStep Move)
        : CrocomireBodyCue
    {
        /// <summary>
        /// Each case routes to its own handler with the caller's context; a new case also needs a
        /// member on CrocomireBodyCueCases.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            CrocomireBodyCueCases<TContext, TResult> cases,
            TContext context)
        {
            return Ensure.NotNull(cases, nameof(cases)).Step(this, context);
        }
    }

    /// <summary>
    /// Child dust-spawn cue.
    /// </summary>
    internal sealed partial record Dust(int Offset)
        : CrocomireBodyCue
    {
        internal override TResult Match<TContext, TResult>(
            CrocomireBodyCueCases<TContext, TResult> cases,
            TContext context)
        {
            return Ensure.NotNull(cases, nameof(cases)).Dust(this, context);
        }
    }

    /// <summary>
    /// Play music/SFX or start falling cue.
    /// </summary>
    internal sealed partial record Signal(CrocomireBodyCueKind Kind)
        : CrocomireBodyCue
    {
        /// <summary>
        /// Music, sound and fall start share this case, so the handler must branch on Kind.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            CrocomireBodyCueCases<TContext, TResult> cases,
            TContext context)
        {
            return Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
        }
    }
}
