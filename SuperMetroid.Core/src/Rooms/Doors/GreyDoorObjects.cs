/*
 * Builds grey doors in a room. SetupGreyDoor picks a lock from the placed opening's condition,
 * turns the door's block into a shootable block that triggers its resident object, and then makes
 * the place a GreyDoorObject holding that lock. Boss, event and enemy-quota locks read the shared
 * game state, and boss locks also use this area. The statue lock needs the statue progress given
 * to the constructor.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

internal sealed partial class GreyDoorObjects : IStateGraphNode
{
    private readonly SharedGameState _system;
    private readonly AreaId _area;
    /// <summary>
    /// Null outside the statue room; a TourianStatueFinished condition then makes LockFor throw
    /// InvalidDataException.
    /// </summary>
    private readonly ITourianStatueProgress? _tourianStatue;
    private readonly RoomObjectSoundQueue _sounds;
    private static readonly SoundRequestPriority DudSoundPriority = SoundRequestPriority.Normal;

    internal GreyDoorObjects(
        SharedGameState system,
        AreaId area,
        ITourianStatueProgress? tourianStatue,
        RoomObjectSoundQueue sounds)
    {
        _system = system;
        _area = area;
        _tourianStatue = tourianStatue;
        _sounds = sounds;
    }

    internal void QueueDudSound() => _sounds.Queue(EnemySound.DudShot, DudSoundPriority);

    /// <summary>
    /// Builds a new lock for each call. An undefined condition value throws InvalidDataException,
    /// so bad level data fails while the door is being set up.
    /// </summary>
    private GreyDoorLock LockFor(GreyDoorCondition condition) => condition switch
    {
        GreyDoorCondition.AreaBossDefeated => new GreyDoorLock.BossDefeated(_system, _area, DefeatedBosses.AreaBoss),
        GreyDoorCondition.AreaMiniBossDefeated => new GreyDoorLock.BossDefeated(_system, _area, DefeatedBosses.AreaMiniBoss),
        GreyDoorCondition.AreaTorizoDefeated => new GreyDoorLock.BossDefeated(_system, _area, DefeatedBosses.AreaTorizo),
        GreyDoorCondition.EnemyDeathQuota => new GreyDoorLock.EnemyDeathQuota(_system),
        GreyDoorCondition.Never => new GreyDoorLock.Never(),

        GreyDoorCondition.TourianStatueFinished => _tourianStatue is { } statue
            ? new GreyDoorLock.TourianStatueFinished(statue)
            : throw new InvalidDataException(
                "A grey door waits for the Tourian statue in a room other than the statue room."),

        GreyDoorCondition.CrittersEscaped => new GreyDoorLock.EventSet(_system, StoryEvent.CrittersEscaped),
        _ => throw new InvalidDataException($"Undefined {nameof(GreyDoorCondition)} {condition}."),
    };

    private static void ApplyGreyDoorSetup(RoomLevelData level, Position16<RoomBlocks> block)
    {
        level.SetCollisionAndBehavior(
            block,
            RoomCollisionType.ShootableBlock,
            RoomBlockBehavior.Reacting(ShootableReaction.ResidentObjectTrigger));
    }

    internal void SetupGreyDoor(
        RoomLevelData level,
        RoomObjectPlace place,
        GreyDoorVariant variant,
        GreyDoorOpening placed)
    {
        Ensure.NotNull(place);
        Ensure.NotNull(placed);
        // The lock is resolved before the block is changed, so a condition that throws leaves this
        // block's collision and behavior as they were.
        var lockState = LockFor(placed.Condition);

        ApplyGreyDoorSetup(level, place.Block);
        place.BecomeDoor(new GreyDoorObject(variant, lockState, new PlacedDoor(placed.Door)));
    }
}
