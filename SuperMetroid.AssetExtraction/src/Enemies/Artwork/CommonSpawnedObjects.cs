#nullable enable
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// What a common <see cref="CommonSpawner"/> subroutine contributes in enemy projectiles
/// and room effect actors, with optional elevator arrival poses.
/// </summary>
internal sealed partial record CommonSpawnedObjects(
    CommonSpawner Spawner,
    SpawnedObjects Objects,
    IReadOnlyList<SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>? ElevatorArrivalPoses = null)
{
    /// <summary>
    /// A null ElevatorArrivalPoses, the default, reads as an empty list, so callers never need a
    /// null check.
    /// </summary>
    internal IReadOnlyList<SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose> ArrivalPoses =>
        ElevatorArrivalPoses ?? Array.Empty<SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>();
}
