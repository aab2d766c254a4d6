/*
 * Forwards Mother Brain's requests to the other actors in the room: the baby metroid cutscene,
 * rinkas, walking space pirates and Ridley's projectiles. The four behaviours are supplied once at
 * construction, and each public method delegates to one of them, adding nothing beyond fixed
 * arguments.
 */
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainRoomActors : IMotherBrainRoomActors
{
    private BabyMetroidCutsceneBehavior _babyMetroid;

    private RinkaBehavior _rinkas;

    private WalkingSpacePirateBehavior _pirates;

    private RidleyProjectiles _ridleyProjectiles;

    public MotherBrainRoomActors(
        BabyMetroidCutsceneBehavior babyMetroid,
        RinkaBehavior rinkas,
        WalkingSpacePirateBehavior pirates,
        RidleyProjectiles ridleyProjectiles)
    {
        _babyMetroid = babyMetroid;
        _rinkas = rinkas;
        _pirates = pirates;
        _ridleyProjectiles = ridleyProjectiles;
    }

    public void SpawnBabyMetroid(
        MotherBrainRainbowBeamAttackSequence lateFight)
    {
        _babyMetroid.SpawnMotherBrainBabyMetroid(lateFight);
    }

    public void TerminateRinkas()
    {
        _rinkas.RequestTermination();
    }

    /// <summary>
    /// Pirate lasers fired for this fight always use PirateLaserSpeed.Fast, whatever the caller
    /// wants; the spawned projectile is returned to the caller.
    /// </summary>
    public EnemyProjectile SpawnPirateLaser(
        RoomEnemyOccupant source,
        Position16<RoomPixels> muzzle,
        HorizontalDirection direction)
    {
        return _pirates.SpawnPirateMotherBrainLaser(
            source,
            muzzle,
            direction,
            PirateLaserSpeed.Fast);
    }

    /// <summary>
    /// All arguments pass through unchanged, including the remaining count.
    /// </summary>
    public void SpawnAfterburnCenter(
        Axis pairAxis,
        Position16<RoomPixels> position,
        int remaining)
    {
        _ridleyProjectiles.SpawnAfterburnCenter(pairAxis, position, remaining);
    }
}
