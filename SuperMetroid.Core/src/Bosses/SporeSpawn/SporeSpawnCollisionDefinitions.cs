using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// Collision shapes for Spore Spawn's body, one component list per body frame. Every frame, shut,
/// opening, open or husk, shares the one pod box at the body's centre; the box is a stand-in
/// size, 64 by 64 pixels, not read from the original hitbox tables. Whether a shot hurts is
/// decided by the Shot reaction from the pose, not by the box.
/// </summary>
internal static partial class SporeSpawnCollisionDefinitions
{
    private static readonly EnemyCollisionHitbox[] Pod =
    [
        new(-32, -32, 31, 31, SporeSpawnReactions.Touch, SporeSpawnReactions.Shot),
    ];

    private static readonly EnemyCollisionComponent[] Body = [new(new Offset16<RoomPixels>(0, 0), Pod)];

    internal static IReadOnlyDictionary<EnemyFrameId, EnemyCollisionComponent[]> FrameComponents { get; } =
        new Dictionary<EnemyFrameId, EnemyCollisionComponent[]>
        {
            [EnemyFrameId.SporeSpawnHusk] = Body,
            [EnemyFrameId.SporeSpawnShut] = Body,
            [EnemyFrameId.SporeSpawnCracked] = Body,
            [EnemyFrameId.SporeSpawnAjar] = Body,
            [EnemyFrameId.SporeSpawnParting] = Body,
            [EnemyFrameId.SporeSpawnHalfOpen] = Body,
            [EnemyFrameId.SporeSpawnWideOpening] = Body,
            [EnemyFrameId.SporeSpawnNearlyOpen] = Body,
            [EnemyFrameId.SporeSpawnOpen] = Body,
            [EnemyFrameId.SporeSpawnOpenCoreGlowing] = Body,
            [EnemyFrameId.SporeSpawnOpenCoreBright] = Body,
        };
}
