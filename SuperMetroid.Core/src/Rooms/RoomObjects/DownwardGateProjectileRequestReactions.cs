using System;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.RoomObjects;

// Exhaustive consumer reactions for projectile requests: one slot per closed variant.
public sealed record DownwardGateProjectileRequestReactions<TContext>(
    Action<DownwardGateProjectileSpawn, TContext> DownwardGateProjectileSpawn,
    Action<DownwardGateProjectileWake, TContext> DownwardGateProjectileWake);
