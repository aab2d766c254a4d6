#nullable enable
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Common spawn of the Ceres elevator arrival state: no enemy projectiles or effect actors,
/// with every elevator arrival pose listed once.
/// </summary>
internal static partial class CeresElevatorArrivalCommonSpawner
{
    /// <summary>
    /// No projectile frames and no effect actors are recorded for this state, only poses.
    /// Ensure.EveryMemberOnce checks the pose list, and nameof builds its label so the label
    /// follows any rename.
    /// </summary>
    internal static CommonSpawnedObjects Spawned { get; } =
        new(CommonSpawner.CeresElevatorArrivalState,
            new SpawnedObjects(Array.Empty<EnemyProjectileFrameId>(), Array.Empty<RoomEffectActorKind>()),
            Ensure.EveryMemberOnce(CeresElevatorArrivalPoseKeys.ListedOrder, nameof(CeresElevatorArrivalPoseKeys) + "." + nameof(CeresElevatorArrivalPoseKeys.ListedOrder)));
}
