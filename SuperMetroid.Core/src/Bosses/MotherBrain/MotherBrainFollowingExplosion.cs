/*
 * Data types for Mother Brain: a forced-movement result (Before position plus vertical-boundary
 * flag), a tube drop adding an update wait, and projectile state holding a pixel offset.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public readonly partial record struct MotherBrainForcedSamusMovementResult(FixedPosition<RoomPixels> Before,
	bool ReachedVerticalBoundary);

abstract partial record MotherBrainFollowedTubeDrop(RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears,
	int WaitAfterUpdates) : MotherBrainTubeDrop(Clears);

sealed partial class MotherBrainFollowingExplosionState(Offset16<RoomPixels> offset) : EnemyProjectileState {
	/// <summary>
	/// Set once from the primary constructor and read-only afterward.
	/// </summary>
	internal Offset16<RoomPixels> Offset { get; } = offset;
}
