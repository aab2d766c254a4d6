/*
 * Nine trail runs: seven ice runs at 0 to 6, then Wave at 7 and Missile at 8.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ProjectileTrailRun
{
    IceClustered,
    IceTwinkling,
    LeftIceFall,
    RightIceFall,
    LeftIceScatteredFall,
    RightIceScatteredFall,
    IceFading,
    Wave,
    Missile
}
