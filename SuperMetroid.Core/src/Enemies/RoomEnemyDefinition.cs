using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

public sealed partial record RoomEnemyDefinition(
    int Health,
    int Damage,
    Extent16<RoomPixels> Radius,
    int HurtFlashFrames,
    EnemySound? HurtSoundEffect,
    AreaBoss? Boss,
    EnemyGrappleResponse GrappleResponse,
    EnemyHurtResponse HurtResponse,
    EnemyDeathExplosion DeathExplosion,
    EnemyReaction PowerBombReaction,
    EnemyReaction Touch,
    EnemyReaction Shot,
    EnemyHitboxScan TouchHitboxScan,
    EnemyHitboxScan ShotHitboxScan,
    EnemyDrops Drops,
    EnemyVulnerabilities Vulnerability,
    EnemyStacking Stacking)
    : IStateGraphNode;
