/*
 * Constants shared by every downward gate variant: its height, the collision type that triggers
 * it, its closed offset, how its closed blocks react to shots, and its sounds.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Common properties of downward pink/red gates shared by every palette/tile-set variant.
/// </summary>
internal static partial class DownwardGateDefinitions
{
    public const int GateHeightInBlocks = 5;
    public const RoomCollisionType TriggerCollision = RoomCollisionType.ShootableBlock;
    public const int ClosedPositionOffsetPixels = 64;

    public static readonly RoomBlockBehavior ClosedGateBehavior =
        RoomBlockBehavior.Reacting(ShootableReaction.CollisionProbe);
    /// <summary>
    /// Both sounds are cast into the shared SoundEffectId type, from enemy and room sounds
    /// respectively.
    /// </summary>
    public static readonly SoundEffectId RejectedShotSound = (SoundEffectId)EnemySound.DudShot;
    public static readonly SoundEffectId MovementSound = (SoundEffectId)RoomSound.GateMoving;
}
