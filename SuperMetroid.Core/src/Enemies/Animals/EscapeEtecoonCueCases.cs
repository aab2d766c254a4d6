using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Animals;

internal sealed partial record EscapeEtecoonCueCases<TContext, TResult>(
    Func<EscapeEtecoonCue.LowTideRunStarts, TContext, TResult> LowTideRunStarts,
    Func<EscapeEtecoonCue.Move, TContext, TResult> Move,
    Func<EscapeEtecoonCue.Signal, TContext, TResult> Signal);
