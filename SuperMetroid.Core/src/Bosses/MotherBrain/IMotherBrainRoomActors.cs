/*
 * Lists what the Mother Brain fight asks of other actors in the room: spawn the baby Metroid, end
 * the Rinkas, fire a pirate laser and spawn an afterburn centre. Only SpawnPirateLaser returns a
 * value, the EnemyProjectile for that laser.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal interface IMotherBrainRoomActors
{
    void SpawnBabyMetroid(MotherBrainRainbowBeamAttackSequence lateFight);

    void TerminateRinkas();

    EnemyProjectile SpawnPirateLaser(RoomEnemyOccupant source,
        Position16<RoomPixels> muzzle, HorizontalDirection direction);

    void SpawnAfterburnCenter(Axis pairAxis, Position16<RoomPixels> position, int remaining);
}
