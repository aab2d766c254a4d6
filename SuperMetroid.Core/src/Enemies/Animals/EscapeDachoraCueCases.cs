using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Animals;

internal sealed partial record EscapeDachoraCueCases<TContext, TResult>(
    Func<EscapeDachoraCue.LowTideLapEnds, TContext, TResult> LowTideLapEnds,
    Func<EscapeDachoraCue.LapEnds, TContext, TResult> LapEnds,
    Func<EscapeDachoraCue.Move, TContext, TResult> Move);
