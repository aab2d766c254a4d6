/*
 * Models a Mother Brain effect cue as a closed set of two record cases, and dispatches each case
 * to its matching delegate in a reactions record. Callers handle cues by building one reactions
 * record rather than by type-testing.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal abstract partial record MotherBrainEffectCue : IStateGraphNode
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so SetRadius and Signal are the
    /// only cases.
    /// </summary>
    private MotherBrainEffectCue()
    {
    }

    /// <summary>
    /// Each case calls exactly one delegate, passing itself and the caller's context through.
    /// </summary>
    internal abstract void React<TContext>(
        MotherBrainEffectCueReactions<TContext> reactions, TContext context);

    internal sealed partial record SetRadius(
        Extent16<RoomPixels> Radius) : MotherBrainEffectCue
    {
        internal override void React<TContext>(
            MotherBrainEffectCueReactions<TContext> reactions, TContext context)
        {
            var callback = Ensure.NotNull(reactions, nameof(reactions));
            callback.SetRadius(this, context);
        }
    }

    internal sealed partial record Signal(
        MotherBrainEffectCueKind Kind) : MotherBrainEffectCue
    {
        internal override void React<TContext>(
            MotherBrainEffectCueReactions<TContext> reactions, TContext context)
        {
            var callback = Ensure.NotNull(reactions, nameof(reactions));
            // Signal cues carry only their kind and no radius.
            callback.Signal(this, context);
        }
    }
}

internal sealed partial record MotherBrainEffectCueReactions<TContext>(
    Action<MotherBrainEffectCue.SetRadius, TContext> SetRadius,
    Action<MotherBrainEffectCue.Signal, TContext> Signal);
