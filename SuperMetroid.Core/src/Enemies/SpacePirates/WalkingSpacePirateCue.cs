/*
 * Represents the cues for a walking Space Pirate as nested record variants of one abstract record.
 * Callers dispatch on a cue through Match, which calls the method on the cases object that matches
 * the variant and passes the cue and a caller-chosen context along.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

using SuperMetroid.Core.Spatial;

/// <summary>
/// A delayed signal to be acted on by a walking Space Pirate.
/// </summary>
internal abstract partial record WalkingSpacePirateCue : IStateGraphNode
{
    /// <summary>
    /// Each variant overrides this to call its own handler on cases, so callers need no type
    /// checks; cases goes through Ensure.NotNull first.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(
        WalkingSpacePirateCueCases<TContext, TResult> cases,
        TContext context);

    /// <summary>
    /// Being private, only nested records can derive from this type, so outside code cannot add
    /// variants.
    /// </summary>
    private WalkingSpacePirateCue()
    {
    }

    internal sealed partial record FireLaser(
        HorizontalDirection Direction,
        int LaserHeight) : WalkingSpacePirateCue
    {
        internal override TResult Match<TContext, TResult>(
            WalkingSpacePirateCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases).FireLaser(this, context);
    }

    internal sealed partial record Begin(
        WalkingSpacePirateAction Action) : WalkingSpacePirateCue
    {
        internal override TResult Match<TContext, TResult>(
            WalkingSpacePirateCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases).Begin(this, context);
    }

    internal sealed partial record BeginHeading(
        WalkingSpacePirateAction Action,
        HorizontalDirection Heading) : WalkingSpacePirateCue
    {
        /// <summary>
        /// Unlike Begin, this variant also carries a heading for the action.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            WalkingSpacePirateCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases).BeginHeading(this, context);
    }

    internal sealed partial record Signal : WalkingSpacePirateCue
    {
        /// <summary>
        /// This variant carries no data.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            WalkingSpacePirateCueCases<TContext, TResult> cases,
            TContext context)
            => Ensure.NotNull(cases).Signal(this, context);
    }
}
