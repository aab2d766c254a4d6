using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// Reaction surface the world runtime supplies when a hopper's
/// <see cref="HopperStateGraphExecutor"/> step emits frame-pinned cues.
/// Each cue invokes the matching handler with the caller's context.
/// </summary>
[StateGraph]
internal sealed partial record HopperCueReactions<TContext>(
    Action<HopperCue.PlaySound, TContext> PlaySound,
    Action<HopperCue.Signal, TContext> Signal
);
