using System;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One collapse step; Clears names the room block this piece removes. React lets each drop kind
/// choose its handler.
/// </summary>
internal abstract partial record MotherBrainTubeDrop(RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears)
    : IStateGraphNode, IEquatable<MotherBrainTubeDrop>
{
    /// <summary>The drop only starts once four enemy-projectile slots are free.</summary>
    /// <source>bank_A9.asm `RTA_MotherBrainDamage_WaitForProjectileSpace`, `LDX #$0004`.</source>
    internal bool WaitsForFreeProjectiles { get; init; }

    internal abstract void React<TContext>(MotherBrainTubeDropReactions<TContext> reactions, TContext context);
}
