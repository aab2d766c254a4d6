using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Every liveness-taking room object standing in one loaded room. The projectile code reaches a room's
/// resident objects through this node, which walks their places here.
/// </summary>
internal sealed partial class ProjectileTriggerObjects : IStateGraphNode {

	private readonly RoomObjectPlaceList _places;

	internal ProjectileTriggerObjects(RoomObjectPlaceList places) {
		_places = places;
	}

	/// <summary>
	/// Passes a projectile's hit on a block to the active object standing at that block, when that object can be shot.
	/// The strike carries the projectile's family, so the object receiving it reads no Samus concept at all. A block
	/// with no active object standing at it, or one whose object cannot be shot, stays silent.
	/// </summary>
	public void NotifyResidentProjectileHit(Position16<RoomBlocks> block, BlockStrike strike) {
		// Checked before the scan, so a null strike is rejected even when the room has no places.
		Ensure.NotNull(strike);

		// Update order decides which object takes the hit when several stand on the same block.
		foreach (RoomObjectPlace candidate in _places.InUpdateOrder) {
			// Inactive objects are passed over rather than ending the scan, so an active object
			// behind them at the same block still receives the hit.
			if (!candidate.Active || candidate.Block != block) {
				continue;
			}

			// Only a shootable object can hear out a projectile's hit at all; every other standing object
			// stays silent by not being shootable, not by a special-case ignore list.
			if (candidate.Behaviour is IShootableRoomObject shootable) {
				shootable.Strike(new ResidentObjectProjectileHit(strike.Family));
			}

			// The first active object at the block ends the scan, whether or not it answered the hit.
			return;
		}
	}

}
