#pragma warning disable SAP0003, SAP0030, SAP0032, SAP0052, SAP0053
namespace SuperMetroid.Core.Bosses.Crocomire;

using System;

// This is the exhaustive visitor's closed case set, not a map of stage names
// and not an enemy registry. Factories and visitor factories list every cue.
internal sealed record CrocomireBodyCueCases<TContext, TResult>(
    Func<CrocomireBodyCue.Step, TContext, TResult> Step,
    Func<CrocomireBodyCue.Dust, TContext, TResult> Dust,
    Func<CrocomireBodyCue.Signal, TContext, TResult> Signal);
