/*
 * Twelve trail frames in three runs of four: ice sparkle 0 to 3, wave ring 4 to 7 and missile
 * smoke 8 to 11.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ProjectileTrailFrame
{
    IceSparkleClustered,
    IceSparkleTwinkling,
    IceSparkleScattered,
    IceSparkleFading,
    WaveRing,
    WaveRingSpreading,
    WaveRingWide,
    WaveRingBreaking,
    MissileSmokePuff,
    MissileSmokeBillowing,
    MissileSmokeThinning,
    MissileSmokeFading
}
