using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

public readonly partial record struct RoomEnemyDefinition(
    int Health,
    int Damage,
    Extent16<RoomPixels> Radius,
    int HurtFlashFrames,
    SoundEffectId HurtSoundEffect = SoundEffectId.BossHit,
    AreaBoss? Boss = null,
    EnemyGrappleResponse GrappleResponse = EnemyGrappleResponse.None,
    EnemyHurtResponse HurtResponse = EnemyHurtResponse.Standard,
    EnemyDeathExplosion DeathExplosion = EnemyDeathExplosion.Instant,
    EnemyReaction PowerBombReaction = EnemyReaction.NONE,
    EnemyReaction Touch = EnemyReaction.HURT,
    EnemyReaction Shot = EnemyReaction.SHOT,
    EnemyHitboxScan TouchHitboxScan = EnemyHitboxScan.NormalEnemy,
    EnemyHitboxScan ShotHitboxScan = EnemyHitboxScan.NormalEnemy,
    EnemyDrops Drops = default,
    EnemyVulnerabilities Vulnerability = default,
    EnemyStacking Stacking = EnemyStacking.Any)
    : IStateGraphNode;
