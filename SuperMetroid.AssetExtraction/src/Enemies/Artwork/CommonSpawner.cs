/*
 * Names spawner and shade categories as plain integer enums; many later members are aliases that
 * reuse an earlier member's value instead of adding a new one.
 */
namespace SuperMetroid.AssetExtraction.Enemies.Artwork;
/// <summary>
/// Twenty-five members with implicit values 0 to 24; EscapeExplosionsBehavior is zero and so the
/// default.
/// </summary>
internal enum CommonSpawner
{
    EscapeExplosionsBehavior, ZebesEscapeExplosionDefinitions, TourianStatueActors, EnemyDeathsAndDrops, EnemyCollision, EyeDoorBehavior, FallingSparksBehavior, OldTourianEscapeShaftWallBehavior, DownwardGateBehavior, SaveStationElectricity, EnemyProjectileEngineCreateEnemyProjectileDudShot, EnemyProjectileEngineCreateBombDudShot, EnemyProjectileEngineSpawnRandomEnemyDeathSprite, EnemyProjectileEngineSpawnDustOrExplosion, CeresFallingTiles, GunshipLiftoffDust, SkreeMetareeParticles, CeresFallingDebrisMain, CeresElevatorArrivalState, RidleyProjectiles, RidleyTail, CeresRidleyBehavior, CrocomireEncounterAccess, CorpseRowDust, PrePhantoonRoomBehavior,
    /// <summary>
    /// These follow PrePhantoonRoomBehavior (24), so they take 25, 26 and 27; every member after
    /// them is an alias.
    /// </summary>
    RedMetalDoor, GreenMetalDoor, YellowMetalDoor,
    /// <summary>
    /// An alias is the same number as its target, e.g. EyeDoor and EyeDoorBehavior are both 5, so
    /// they compare equal and cannot both be case labels in one switch.
    /// </summary>
    EyeDoor = EyeDoorBehavior,
    GateGrey = DownwardGateBehavior,
    Corpse = CorpseRowDust,
    Ridley = RidleyTail,
    DustRaiser = EnemyProjectileEngineSpawnDustOrExplosion,
    IndestructibleDebris = OldTourianEscapeShaftWallBehavior,
    FallingTile = CeresFallingTiles,
    MorphBallBomb = EnemyProjectileEngineCreateBombDudShot,
    MetalCaps = EnemyProjectileEngineCreateEnemyProjectileDudShot,
    StatueUnlocking = TourianStatueActors,
    EscapeExplosions = EscapeExplosionsBehavior,
    ElevatorArrival = CeresElevatorArrivalState,
    CeresDebris = CeresFallingDebrisMain,
    RidleyFire = RidleyProjectiles,
    RidleyGetaway = CeresRidleyBehavior,
}
/// <summary>
/// Separate from CommonSpawner but numbered from zero too, so a cast between them matches by
/// number, not name.
/// </summary>
internal enum CommonSpawnerShades
{
    CeresElevatorConcealer, CeresDoorLooks, RidleySprites,
    /// <summary>
    /// Only three distinct values exist, 0 to 2; Closed and EscapeRematch both equal RidleySprites
    /// (2).
    /// </summary>
    Escape = CeresDoorLooks,
    EscapeRematch = RidleySprites,
    Leaving = CeresElevatorConcealer,
    Closed = RidleySprites,
    Closing = CeresDoorLooks,
}
