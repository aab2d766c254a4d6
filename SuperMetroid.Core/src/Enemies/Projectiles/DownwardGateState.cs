/*
 * Per-projectile state for a downward gate: a fixed room-object block position, a segment that can
 * be reassigned, and a countdown created lasting 16.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class DownwardGateState(
  Position16<RoomBlocks> roomObjectBlock,
  DownwardGateProjectileSegment stage
): EnemyProjectileState, IStateGraphNode {
  internal Position16<RoomBlocks> RoomObjectBlock { get; } = roomObjectBlock;
  /// <summary>
  /// Settable, unlike the block position and countdown.
  /// </summary>
  internal DownwardGateProjectileSegment Stage { get; set; } = stage;
  internal UpdateCountdown BlockTravel { get; } = UpdateCountdown.Lasting(16);
}
