using System;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Fx.ColourEffects;

public abstract partial record ColourEffectCue : IStateGraphNode
{
    /// <summary>
    /// Private constructor: only records nested in ColourEffectCue can derive, so the set of cues
    /// stays closed.
    /// </summary>
    private ColourEffectCue()
    {
    }

    /// <summary>
    /// Each cue calls its matching handler, so a new cue also needs a new handler member in
    /// ColourEffectCueReactions.
    /// </summary>
    internal abstract void React<TContext>(ColourEffectCueReactions<TContext> reactions, TContext context);
    // codegen-only: IStateGraphNode contract generated from public instance state; do not use directly.
}

public partial record ColourEffectCue
{
    public sealed partial record QueueSound(SoundEffectId Sound) : ColourEffectCue, IStateGraphNode
    {
        /// <summary>
        /// Passes itself with its concrete type, so the handler reads Sound without a cast.
        /// </summary>
        internal override void React<TContext>(ColourEffectCueReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions).QueueSound(this, context);
        // codegen-only: IStateGraphNode contract generated from public instance state; do not use directly.
    }

    public sealed partial record PublishHeatPhase(HeatPhase Phase) : ColourEffectCue, IStateGraphNode
    {
        internal override void React<TContext>(ColourEffectCueReactions<TContext> reactions, TContext context)
            => Ensure.NotNull(reactions).PublishHeatPhase(this, context);
        // codegen-only: IStateGraphNode contract generated from public instance state; do not use directly.
    }
}

public sealed partial record ColourEffectCueReactions<TContext>(
    Action<ColourEffectCue.QueueSound, TContext> QueueSound,
    Action<ColourEffectCue.PublishHeatPhase, TContext> PublishHeatPhase) : IStateGraphNode;
// codegen-only: IStateGraphNode contract generated from public instance state; do not use directly.
