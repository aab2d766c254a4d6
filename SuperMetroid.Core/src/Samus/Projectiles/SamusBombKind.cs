/*
 * Two bomb kinds: Bomb is 0 and the default, and PowerBomb is 1.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum SamusBombKind
{
    Bomb,
    PowerBomb
}
