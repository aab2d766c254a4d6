/*
 * Models the rows of a controller options menu as a closed set of record cases: assigning a
 * controller action, exiting and resetting. A caller handles a row by passing a
 * GameOptionsControllerRowReactions that holds one delegate per case, plus a context value. React
 * then calls the delegate that matches the row's own case.
 */
using System;

namespace SuperMetroid.Core.Frontend.Options;

using Input;

public abstract partial record GameOptionsControllerRow
{
    /// <summary>
    /// Private, so only the nested records can derive from this type, which keeps the set of cases
    /// fixed at three.
    /// </summary>
    private GameOptionsControllerRow()
    {
    }

    public sealed partial record AssignsAction(ControllerAction Action) : GameOptionsControllerRow
    {
        internal override void React<TContext>(GameOptionsControllerRowReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions, "reactions").AssignsAction(this, context);
    }

    public sealed partial record Exit() : GameOptionsControllerRow
    {
        /// <summary>
        /// This is a shared instance. Records compare by value, so any newly built Exit also equals
        /// it.
        /// </summary>
        public static Exit Instance { get; } = new();

        internal override void React<TContext>(GameOptionsControllerRowReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions, "reactions").Exit(this, context);
    }

    public sealed partial record Reset() : GameOptionsControllerRow
    {
        public static Reset Instance { get; } = new();

        internal override void React<TContext>(GameOptionsControllerRowReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions, "reactions").Reset(this, context);
    }

    internal abstract void React<TContext>(GameOptionsControllerRowReactions<TContext> reactions, TContext context);
}

/// <summary>
/// React hands the context on to whichever delegate it calls, without change.
/// </summary>
public sealed record GameOptionsControllerRowReactions<TContext>(
    Action<GameOptionsControllerRow.AssignsAction, TContext> AssignsAction,
    Action<GameOptionsControllerRow.Exit, TContext>          Exit,
    Action<GameOptionsControllerRow.Reset, TContext>         Reset)
;
