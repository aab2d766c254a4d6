using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Torizo;

///<summary>
///Describes how and where a projectile for a fragment of the bomb variant's statue should spawn.
///</summary>
[StateGraph]
internal sealed partial record BombTorizoStatueProjectileRequest(BombTorizoStatueFragment Fragment, Position16<RoomBlocks> RoomObjectBlock, IBombTorizoStatueFragmentSpawner Spawner):RoomObjectProjectileRequest(RoomObjectBlock){
	///<inheritdoc/>
	internal override void Spawn()=>Spawner.SpawnBombTorizoStatueBreakingProjectile(this);
}
