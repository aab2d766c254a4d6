/*
 * Enums for enemy projectiles: dust and explosion animations, common cue kinds (delete or return
 * to origin), and drawing depth relative to Samus.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Members take implicit values from zero in declaration order. MotherBrainElbowChargeParticle is 0
/// and LargeCircleTopCentre is 20, so inserting a member renumbers all members after it.
/// </summary>
public enum DustExplosionAnimation
{
    MotherBrainElbowChargeParticle,
    MotherBrainElbowChargeEnergy,
    SmallExplosion,
    MotherBrainRainbowBeamExplosion,
    DudShotTinyExplosion,
    SmallDustCloud,
    CorpseDustCloud,
    EyeDoorSmokePuff,
    Smoke,
    BigExplosion,
    RockParticles,
    ShortBigDustCloud,
    BigDustCloud,
    LongDraygonBreathBubbles,
    Normal,
    DustCloud,
    BigExplosionFromAbove,
    HorizontalExplosion,
    VerticalExplosion,
    LargeCircleCentre,
    LargeCircleTopCentre
}

internal enum EnemyProjectileCommonCueKind
{
    Delete,
    ReturnToOrigin,
}

public enum EnemyProjectileDepth
{
    BehindSamus,
    InFrontOfSamus,
}
