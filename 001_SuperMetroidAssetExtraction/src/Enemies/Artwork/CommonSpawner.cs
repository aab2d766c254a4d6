namespace SuperMetroid.AssetExtraction.Enemies.Artwork;
/// <summary>
/// Twenty-five members with implicit values 0 to 24; EscapeExplosionsBehavior is zero and so the
/// default.
/// </summary>
internal enum CommonSpawner { EscapeExplosionsBehavior, ZebesEscapeExplosionDefinitions, TourianStatueActors, EnemyDeathsAndDrops, EnemyCollision, EyeDoorBehavior, FallingSparksBehavior, OldTourianEscapeShaftWallBehavior, DownwardGateBehavior, SaveStationElectricity, EnemyProjectileEngineCreateEnemyProjectileDudShot, EnemyProjectileEngineCreateBombDudShot, EnemyProjectileEngineSpawnRandomEnemyDeathSprite, EnemyProjectileEngineSpawnDustOrExplosion, CeresFallingTiles, GunshipLiftoffDust, SkreeMetareeParticles, CeresFallingDebrisMain, CeresElevatorArrivalState, RidleyProjectiles, RidleyTail, CeresRidleyBehavior, CrocomireEncounterAccess, CorpseRowDust, PrePhantoonRoomBehavior }
/// <summary>
/// Separate from CommonSpawner but numbered from zero too, so a cast between them matches by
/// number, not name.
/// </summary>
internal enum CommonSpawnerShades { CeresElevatorConcealer, CeresDoorLooks, RidleySprites }
