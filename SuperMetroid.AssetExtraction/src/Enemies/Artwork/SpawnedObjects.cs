using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.WorkRobots;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>The artwork group one spawning brings in: its projectiles and its effect actors.</summary>
internal sealed partial record SpawnedObjects(
    IReadOnlyList<EnemyProjectileFrameId> Projectiles,
    IReadOnlyList<RoomEffectActorKind> EffectActors) : IStateGraphNode;
