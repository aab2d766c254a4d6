/*
 * Assigns every listed CommonSpawner value a fixed string key and hands the table to
 * InstalledKeys, exposed through one shared static property. The keys are string literals rather
 * than names read from the enum, so renaming a CommonSpawner member leaves its key unchanged. Most
 * keys equal the member name, but the EnemyProjectileEngine entries use a dotted form and
 * CeresFallingDebrisMain maps to "RoomMainRoutines".
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Stable string keys for <see cref="CommonSpawner"/>.
/// </summary>
internal static partial class CommonSpawnerKeys
{
    /// <summary>
    /// Built once by the static initializer. The indexer syntax means a repeated enum entry would
    /// silently replace the earlier string instead of throwing. Each enum value appears only once
    /// here, and no two share a string. A new CommonSpawner member gets no key until a line is
    /// added for it.
    /// </summary>
    internal static InstalledKeys<CommonSpawner> Installed { get; } =
        new(new Dictionary<CommonSpawner, string>
        {
            [CommonSpawner.EscapeExplosionsBehavior] = "EscapeExplosionsBehavior",
            [CommonSpawner.ZebesEscapeExplosionDefinitions] = "ZebesEscapeExplosionDefinitions",
            [CommonSpawner.TourianStatueActors] = "TourianStatueActors",
            [CommonSpawner.EnemyDeathsAndDrops] = "EnemyDeathsAndDrops",
            [CommonSpawner.EnemyCollision] = "EnemyCollision",
            [CommonSpawner.EyeDoorBehavior] = "EyeDoorBehavior",
            [CommonSpawner.FallingSparksBehavior] = "FallingSparksBehavior",
            [CommonSpawner.OldTourianEscapeShaftWallBehavior] = "OldTourianEscapeShaftWallBehavior",
            [CommonSpawner.DownwardGateBehavior] = "DownwardGateBehavior",
            [CommonSpawner.SaveStationElectricity] = "SaveStationElectricity",
            [CommonSpawner.EnemyProjectileEngineCreateEnemyProjectileDudShot] = "EnemyProjectileEngine.CreateEnemyProjectileDudShot",
            [CommonSpawner.EnemyProjectileEngineCreateBombDudShot] = "EnemyProjectileEngine.CreateBombDudShot",
            [CommonSpawner.EnemyProjectileEngineSpawnRandomEnemyDeathSprite] = "EnemyProjectileEngine.SpawnRandomEnemyDeathSprite",
            [CommonSpawner.EnemyProjectileEngineSpawnDustOrExplosion] = "EnemyProjectileEngine.SpawnDustOrExplosion",
            [CommonSpawner.CeresFallingTiles] = "CeresFallingTiles",
            [CommonSpawner.GunshipLiftoffDust] = "GunshipLiftoffDust",
            [CommonSpawner.SkreeMetareeParticles] = "SkreeMetareeParticles",
            [CommonSpawner.CeresFallingDebrisMain] = "RoomMainRoutines",
            [CommonSpawner.CeresElevatorArrivalState] = "CeresElevatorArrivalState",
            [CommonSpawner.RidleyProjectiles] = "RidleyProjectiles",
            [CommonSpawner.RidleyTail] = "RidleyTail",
            [CommonSpawner.CeresRidleyBehavior] = "CeresRidleyBehavior",
            [CommonSpawner.CrocomireEncounterAccess] = "CrocomireEncounterAccess",
            [CommonSpawner.CorpseRowDust] = "CorpseRowDust",
            [CommonSpawner.PrePhantoonRoomBehavior] = "PrePhantoonRoomBehavior",
            [CommonSpawner.RedMetalDoor] = "RedMetalDoor",
            [CommonSpawner.GreenMetalDoor] = "GreenMetalDoor",
            [CommonSpawner.YellowMetalDoor] = "YellowMetalDoor",
        });
}
