using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// One handler per cue kind; each is called with the cue and the caller's context.
/// </summary>
internal sealed partial record DownwardGateProjectileCueReactions<TContext>(
  Action<DownwardGateProjectileCue.SetYVelocity, TContext> SetYVelocity,
  Action<DownwardGateProjectileCue.Signal, TContext> Signal
): IStateGraphNode;
