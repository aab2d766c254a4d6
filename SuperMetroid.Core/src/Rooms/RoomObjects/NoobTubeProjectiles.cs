/*
 * Names the noob tube's phases and segments, its crack, shard and released bubble projectiles, the
 * cues and segments that drive them, and the spawner hook.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum NoobTubePhase
{
    Starting,
    WaitingForPowerBomb,
    WaitingForInput,
    Cracking,
    Shattered,
}

internal enum NoobTubeSegment
{
    Intact,
    Cracking,
    Shattered,
}

internal enum NoobTubeProjectileCueKind
{
    AssignBubbleFallingAngle,
    AssignShardFallingAngle,
    Delete,
    FlickerHidden,
    FlickerReflected,
    StartCrackFlicker,
    StartCrackFall,
    StartShardFall,
    StartBubbleRise,
    StartBubbleFall,
}

public enum NoobTubeProjectileDefinition
{
    Crack,
    Shard,
    ReleasedAirBubble,
}

/// <summary>
/// There is one flicker segment per NoobTubeShard, but ShardFallStart sits at 4, so shard and
/// segment values don't line up. DownOutward is shard 0 and segment 3, while UpOutward is shard 1
/// and segment 5.
/// </summary>
internal enum NoobTubeProjectileSegment
{
    Crack,
    CrackFallen,
    Deletion,
    ShardDownOutwardFlicker,
    ShardFallStart,
    ShardUpOutwardFlicker,
    ShardUpSteepFlicker,
    ShardUpDiagonalInnerFlicker,
    ShardUpDiagonalOuterFlicker,
    ShardDownDiagonalFlicker,
    ShardDownOuterFlicker,
    ShardOutwardFlicker,
    ShardUpFlicker,
    ShardDownInnerFlicker,
    ReleasedAirBubble,
}

internal enum NoobTubeShard
{
    DownOutward,
    UpOutward,
    UpSteep,
    UpDiagonalInner,
    UpDiagonalOuter,
    DownDiagonal,
    DownOuter,
    Outward,
    Up,
    DownInner,
}

public interface INoobTubeProjectileSpawner
{
    void SpawnNoobTubeProjectile(NoobTubeProjectileRequest request);
}
