using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// Frame-pinned world cue emitted by a hopper behavior step. The executor
/// hands each variant to the <see cref="HopperCueReactions{TContext}"/>
/// method set in the order they appeared on the cue list, so reactions fire
/// at the exact frame the source state intended.
/// </summary>
[StateGraph]
internal abstract partial record HopperCue
{
    /// <summary>
    /// Private constructor closes the hierarchy, so only the nested variants can derive and every
    /// cue maps to exactly one handler in HopperCueReactions.
    /// </summary>
    private HopperCue()
    {
    }

    /// <summary>
    /// Each variant calls its own handler, so the executor dispatches without type checks; context
    /// passes through unchanged.
    /// </summary>
    internal abstract void React<TContext>(
        HopperCueReactions<TContext> reactions,
        TContext context
    );

    /// <summary>
    /// Routes a sound effect through the world audio surface. The reaction
    /// adapter assumes the consumer already knows whether the effect should
    /// play at all, so the cue does not carry a play-or-mute discriminator.
    /// </summary>
    internal sealed partial record PlaySound(SoundEffectId Sound) : HopperCue
    {
        /// <summary>
        /// Passes the cue itself, so the handler reads Sound from it.
        /// </summary>
        internal override void React<TContext>(
            HopperCueReactions<TContext> reactions,
            TContext context
        ) =>
            Ensure.NotNull(reactions, nameof(reactions)).PlaySound(this, context);
    }

    /// <summary>
    /// Kind-only signal handed to the reaction surface's
    /// <see cref="HopperCueReactions{TContext}.Signal"/> handler.
    /// </summary>
    internal sealed partial record Signal(HopperCueKind Kind) : HopperCue
    {
        internal override void React<TContext>(
            HopperCueReactions<TContext> reactions,
            TContext context
        ) =>
            Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
    }
}
