/*
 * A public list of ninety-nine projectile kinds, grouped mostly by the boss, enemy or room feature
 * they belong to. Values run from 0 for YappingMawBody to 98 for NoobTubeReleasedAirBubble, so
 * inserting or reordering a member shifts every later number.
 */
namespace SuperMetroid.Core.Enemies;

public enum RoomEnemyProjectileKind
{
    YappingMawBody,
    SkreeMetareeParticle,
    CrocomireProjectile,
    CrocomireBridgeCrumbling,
    CrocomireSpikeWallPieces,
    KraidSpitRock,
    KraidCeilingRock,
    KraidRisingRock,
    PhantoonDestroyableFlame,
    PhantoonStartingFlame,
    DraygonGoop,
    DraygonWallTurret,
    /// <summary>
    /// Mother Brain kinds run from 12 here to 33 at MotherBrainTopMiddleRightTube, a block of
    /// twenty-two.
    /// </summary>
    MotherBrainRoomTurret,
    MotherBrainRoomTurretBullet,
    MotherBrainGlassShard,
    MotherBrainGlassSparkle,
    MotherBrainOnionRing,
    OldTourianEscapeShaftFakeWallExplosion,
    MotherBrainBomb,
    MotherBrainHandBeamCharging,
    MotherBrainHandBeamFired,
    MotherBrainRainbowBeamCharging,
    MotherBrainPurpleBreathBig,
    MotherBrainPurpleBreathSmall,
    MotherBrainDrool,
    MotherBrainDyingDrool,
    MotherBrainRainbowBeamExplosion,
    MotherBrainDeathExplosion,
    MotherBrainEscapeDoorFragment,
    MotherBrainEscapeSubtitle,
    /// <summary>
    /// These four Top tube kinds are separate from MotherBrainTubePiece, whose members are Bottom
    /// pieces and Main.
    /// </summary>
    MotherBrainTopRightTube,
    MotherBrainTopLeftTube,
    MotherBrainTopMiddleLeftTube,
    MotherBrainTopMiddleRightTube,
    /// <summary>
    /// Ridley's four kinds occupy 34 to 37.
    /// </summary>
    RidleyFireball,
    RidleyAfterburnCenter,
    RidleyHorizontalAfterburn,
    RidleyVerticalAfterburn,
    CeresFallingDebris,
    GunshipLiftoffDustCloud,
    /// <summary>
    /// From AlcoonFireball at 40 to DragonFireball at 56, each kind belongs to a named enemy
    /// species.
    /// </summary>
    AlcoonFireball,
    PowampSpike,
    WorkRobotLaserDiagonal,
    WorkRobotLaserHorizontal,
    FallingSpark,
    NuclearWaffleBody,
    FakeKraidSpit,
    FakeKraidSpike,
    KiHunterAcidSpit,
    PirateMotherBrainLaser,
    PirateClaw,
    PolypRock,
    CacatacSpike,
    NamiheFireball,
    FuneFireball,
    LavaThrownByMagdollite,
    DragonFireball,
    /// <summary>
    /// The three EyeDoor kinds occupy 57 to 59.
    /// </summary>
    EyeDoorProjectile,
    EyeDoorSweat,
    EyeDoorSmoke,
    /// <summary>
    /// DustOrExplosion, EnemyDeathPickup and EnemyDeathExplosion, 60 to 62, name no species.
    /// </summary>
    DustOrExplosion,
    EnemyDeathPickup,
    EnemyDeathExplosion,
    KagoBug,
    BotwoonBody,
    BotwoonSpit,
    /// <summary>
    /// Torizo kinds run from 66 to 79, with Bomb and Golden members interleaved among the shared
    /// Torizo drool, death explosion and landing dust.
    /// </summary>
    BombTorizoLowHealthDrool,
    TorizoInitialDrool,
    BombTorizoExplosiveSwipe,
    BombTorizoLowHealthExplosion,
    TorizoDeathExplosion,
    BombTorizoStatueBreaking,
    BombTorizoChozoOrb,
    BombTorizoSonicBoom,
    GoldenTorizoChozoOrb,
    GoldenTorizoSonicBoom,
    TorizoLandingDust,
    GoldenTorizoEgg,
    GoldenTorizoSuperMissile,
    GoldenTorizoEyeBeam,
    /// <summary>
    /// TourianStatue kinds span 80 to 89, with WreckedShipChozoSpikeFootstep at 88 breaking the
    /// run.
    /// </summary>
    TourianStatueSplash,
    TourianStatueEyeGlow,
    TourianStatueParticle,
    TourianStatueTail,
    TourianStatueSoul,
    TourianStatueRidley,
    TourianStatuePhantoon,
    TourianStatueBaseDecoration,
    WreckedShipChozoSpikeFootstep,
    TourianStatueDescentDust,
    /// <summary>
    /// The last nine, 90 to 98, cover Spore Spawn, the save station, the downward gate and the noob
    /// tube.
    /// </summary>
    SporeSpawnStalk,
    SporeSpawnSpore,
    SporeSpawnSpawner,
    SaveStationElectricity,
    DownwardGateMoving,
    DownwardGateClosed,
    NoobTubeCrack,
    NoobTubeShard,
    NoobTubeReleasedAirBubble,
}
