using System;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Exhaustive callbacks for one <see cref="MotherBrainHeadCue"/>.
/// </summary>
/// <typeparam name="TContext">
/// The frame, venting, and post-collection frame context that owns the callbacks.
/// </typeparam>
/// <typeparam name="TResult">The callback result type.</typeparam>
/// <param name="PlaySound">Handles an enemy-owned sound request.</param>
/// <param name="SpawnBomb">Handles a required enemy bomb request.</param>
/// <param name="Signal">Handles a required room signal request.</param>
internal sealed record MotherBrainHeadCueCases<TContext, TResult>(
    Func<MotherBrainHeadCue.PlaySound, TContext, TResult> PlaySound,
    Func<MotherBrainHeadCue.SpawnBomb, TContext, TResult> SpawnBomb,
    Func<MotherBrainHeadCue.Signal, TContext, TResult> Signal);
