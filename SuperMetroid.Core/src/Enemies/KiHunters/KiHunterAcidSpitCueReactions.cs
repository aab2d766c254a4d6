using System;

namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// One callback per cue kind; each receives the cue and the caller's context.
/// </summary>
[StateGraph(Name = "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueReactions`1")]
internal sealed partial record KiHunterAcidSpitCueReactions<TContext>(
    Action<KiHunterAcidSpitCue.Launch, TContext> Launch,
    Action<KiHunterAcidSpitCue.Signal, TContext> Signal);
