/*
 * Three reflectable shot families: Beam is 0, Missile 1 and SuperMissile 2.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ReflectableShotFamily
{
    Beam,
    Missile,
    SuperMissile
}
