using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class EyeDoorDefinitions
{
    // The shared object-block reaction emits the vanilla eye door's residential sequence.
    public const RoomCollisionType EyeCollision = RoomCollisionType.ShootableBlock;

    // Each interest block's level collision stays solid while its door object decides
    // whether Samus can pass. These independent placeholders must not engage the
    // eye door's object-block sequence, whose level collision is temporarily changed.
    public const RoomCollisionType ClosedComponentCollision = RoomCollisionType.SpikeBlock;

    public const int EyeExtensionRows = 1;

    public const int BlueDoorExtensionCount = 3;

    /// <summary>
    /// Enemy sounds are cast into the shared sound-effect id space.
    /// </summary>
    public static readonly SoundEffectId ProjectileSound = (SoundEffectId)EnemySound.AcidSpit;
    public static readonly SoundEffectId RejectedShotSound = (SoundEffectId)EnemySound.DudShot;

    /// <summary>
    /// Shots on the eye are handed to its resident object.
    /// </summary>
    public static readonly RoomBlockBehavior EyeBehavior =
        RoomBlockBehavior.Reacting(ShootableReaction.ResidentObjectTrigger);

    /// <summary>
    /// Closed components react to nothing, matching their placeholder collision above: a spike
    /// block whose spike is harmless.
    /// </summary>
    public static readonly RoomBlockBehavior ClosedComponentBehavior = RoomBlockBehavior.Reacting(SpikeReaction.Harmless);
}
