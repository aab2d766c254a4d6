/*
 * Pairs one handler per cue record for MamaTurtleCue.Match to call.
 */
using System;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal sealed record MamaTurtleCueCases<TContext, TResult>(
    Func<MamaTurtleCue.RiseToHover, TContext, TResult> RiseToHover,
    Func<MamaTurtleCue.Signal, TContext, TResult> Signal);
