/*
 * Models a mama turtle cue as a closed set of two records, each routing itself through Match to
 * the handler for its own case.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal abstract partial record MamaTurtleCue
{
    /// <summary>
    /// Private, so only the nested records can derive and the two cases stay exhaustive.
    /// </summary>
    private MamaTurtleCue()
    {
    }

    internal abstract TResult Match<TContext, TResult>(MamaTurtleCueCases<TContext, TResult> cases, TContext context);

    internal sealed partial record RiseToHover(HorizontalDirection Direction) : MamaTurtleCue
    {
        /// <summary>
        /// Checks the handlers with Ensure.NotNull, then passes this record and the context
        /// unchanged to the RiseToHover handler.
        /// </summary>
        internal override TResult Match<TContext, TResult>(MamaTurtleCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).RiseToHover(this, context);
    }

    internal sealed partial record Signal(MamaTurtleCueKind Kind) : MamaTurtleCue
    {
        internal override TResult Match<TContext, TResult>(MamaTurtleCueCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, nameof(cases)).Signal(this, context);
    }
}
