/*
 * Lists kinds of enemy pickup, from energy to missiles and bombs.
 */
namespace SuperMetroid.Core.Enemies;

public enum EnemyPickupKind
{
    BigEnergy,
    Missile,
    PowerBomb,
    SmallEnergy,
    SuperMissile
}
