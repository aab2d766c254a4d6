/*
 * Routes each cue to the reaction method matching its type, so handlers need no type switch.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

partial record DownwardGateProjectileCue
{
    /// <summary>
    /// Private, so only records nested here can derive; SetYVelocity and Signal are the only kinds.
    /// </summary>
    private DownwardGateProjectileCue()
    {
    }

    /// <summary>
    /// Hands this cue to the reaction matching its kind.
    /// </summary>
    internal abstract void React<TContext>(DownwardGateProjectileCueReactions<TContext> reactions, TContext context);

    internal sealed partial record SetYVelocity
    {
        /// <summary>
        /// Passes itself and the context to the matching reaction.
        /// </summary>
        internal override void React<TContext>(DownwardGateProjectileCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, nameof(reactions)).SetYVelocity(this, context);
    }

    internal sealed partial record Signal
    {
        /// <summary>
        /// The same for Signal cues.
        /// </summary>
        internal override void React<TContext>(DownwardGateProjectileCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
    }
}
