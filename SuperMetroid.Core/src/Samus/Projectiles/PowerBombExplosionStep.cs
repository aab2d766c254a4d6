/*
 * Holds one member, Advance, which is 0 and therefore the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum PowerBombExplosionStep
{
    Advance
}
