/*
 * Holds one Kago bug's state: the room enemy placement it came from and two countdowns, both
 * created already ended.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Kago;

internal sealed partial class KagoBugState : EnemyProjectileState
{
    public KagoBugState(RoomEnemyPlace source)
    {
        Source = source;
        SoundDelay = UpdateCountdown.Ended();
        GroundWait = UpdateCountdown.Ended();
    }

    internal RoomEnemyPlace Source { get; }
    internal UpdateCountdown SoundDelay { get; set; }
    internal UpdateCountdown GroundWait { get; set; }
}
