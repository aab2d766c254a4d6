/*
 * Base for tail actions that steer the tail themselves: on each tail tick, Steer runs on the
 * current action before any link is positioned.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

public abstract partial class RidleySteeredTailAction : RidleyTailAction
{
    internal abstract void Steer(
        RidleyTail tail,
        Enemies.RoomEnemyPlace place,
        RidleyEncounterState state,
        Samus.SamusState samus,
        Samus.Projectiles.SamusProjectileSystem samusProjectiles);

    private protected RidleySteeredTailAction(string name) : base(name)
    {
    }
}
