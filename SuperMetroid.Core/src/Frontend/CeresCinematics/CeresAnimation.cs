namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The Ceres cinematics' animations: the flight's and the station's destruction's sprites, the
/// Zebes reveal's, and the explosion spawner's programs. CeresAnimations gives each its beats.
/// </summary>
public enum CeresAnimation
{
    Stars,
    LargeAsteroid,
    StationUnderAttack,
    SmallAsteroid,
    Vortex,
    DestructionLargeAsteroid,
    SmallExplosion,
    RepeatingSmallExplosion,
    LargeExplosion,
    StationBlast,
    ZebesPlanet,
    ZebesStarsUpperLeft,
    ZebesStarsUpperRight,
    ZebesStarsLowerLeft,
    ZebesStarsLowerRight,
    ZebesTitle,
    ZebesJapaneseTitle,
    ExplosionSpawner,
    ExplosionSpawnerRepeatingBlast,
    ExplosionSpawnerFinalWave,
}
