/*
 * Four static tables link block reaction keys to what each key means: a blue door cap's
 * orientation, a contact crumble block's kind, a station's kind and facing side, and a downward
 * gate trigger's color and side. Each table is a BlockReactionMeanings, whose constructor rejects
 * an empty table or two keys with the same meaning. A bad entry therefore throws while the class's
 * static fields are initialized, not at lookup. Callers read a meaning from a key with
 * TryGetMeaning, or go back from a meaning to its key with ReactionFor.
 */
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Named readings shared by installed reaction keys. Each table pairs every
/// listed reaction key with one meaning and rejects empty or ambiguous readings
/// at construction.
/// </summary>
public static partial class BlockReactionDefinitions
{
    /// <summary>
    /// Only these four shootable keys have a meaning here, so TryGetMeaning on any other
    /// ShootableReaction, or on null, returns false. For example,
    /// ReactionFor(ColoredDoorOrientation.Up) returns BlueDoorCapUp.
    /// </summary>
    public static readonly BlockReactionMeanings<ShootableReaction, ColoredDoorOrientation> BlueDoorCaps = new(
        new Dictionary<ShootableReaction, ColoredDoorOrientation>
        {
            [ShootableReaction.BlueDoorCapLeft] = ColoredDoorOrientation.Left,
            [ShootableReaction.BlueDoorCapRight] = ColoredDoorOrientation.Right,
            [ShootableReaction.BlueDoorCapUp] = ColoredDoorOrientation.Up,
            [ShootableReaction.BlueDoorCapDown] = ColoredDoorOrientation.Down,
        });

    /// <summary>
    /// Respawning and permanent crumbles map to different ContactCrumbleBlock values at each of the
    /// four sizes, which keeps every meaning distinct as the constructor requires.
    /// </summary>
    public static readonly BlockReactionMeanings<SpecialBlockReaction, ContactCrumbleBlock> ContactCrumbles = new(
        new Dictionary<SpecialBlockReaction, ContactCrumbleBlock>
        {
            [SpecialBlockReaction.RespawningCrumble1x1] = ContactCrumbleBlock.Respawning1x1,
            [SpecialBlockReaction.RespawningCrumble2x1] = ContactCrumbleBlock.Respawning2x1,
            [SpecialBlockReaction.RespawningCrumble1x2] = ContactCrumbleBlock.Respawning1x2,
            [SpecialBlockReaction.RespawningCrumble2x2] = ContactCrumbleBlock.Respawning2x2,
            [SpecialBlockReaction.PermanentCrumble1x1] = ContactCrumbleBlock.Permanent1x1,
            [SpecialBlockReaction.PermanentCrumble2x1] = ContactCrumbleBlock.Permanent2x1,
            [SpecialBlockReaction.PermanentCrumble1x2] = ContactCrumbleBlock.Permanent1x2,
            [SpecialBlockReaction.PermanentCrumble2x2] = ContactCrumbleBlock.Permanent2x2,
        });

    /// <summary>
    /// Each meaning pairs a station kind with a side, so three kinds times two sides give six
    /// distinct values; a repeated pair would make construction throw.
    /// </summary>
    public static readonly BlockReactionMeanings<SpecialBlockReaction, StationAccess> StationAccesses = new(
        new Dictionary<SpecialBlockReaction, StationAccess>
        {
            [SpecialBlockReaction.MapStationRight] = new(StationKind.Map, Spatial.HorizontalDirection.Right),
            [SpecialBlockReaction.MapStationLeft] = new(StationKind.Map, Spatial.HorizontalDirection.Left),
            [SpecialBlockReaction.EnergyStationRight] = new(StationKind.Energy, Spatial.HorizontalDirection.Right),
            [SpecialBlockReaction.EnergyStationLeft] = new(StationKind.Energy, Spatial.HorizontalDirection.Left),
            [SpecialBlockReaction.MissileStationRight] = new(StationKind.Missile, Spatial.HorizontalDirection.Right),
            [SpecialBlockReaction.MissileStationLeft] = new(StationKind.Missile, Spatial.HorizontalDirection.Left),
        });

    /// <summary>
    /// Four colors times two sides give eight distinct color-and-side pairs, so ReactionFor can
    /// recover the key; for example, Red with Left yields GateTriggerRedLeft.
    /// </summary>
    public static readonly BlockReactionMeanings<ShootableReaction, DownwardGateTrigger> DownwardGateTriggers = new(
        new Dictionary<ShootableReaction, DownwardGateTrigger>
        {
            [ShootableReaction.GateTriggerBlueLeft] = new(DownwardGateTriggerColor.Blue, Spatial.HorizontalDirection.Left),
            [ShootableReaction.GateTriggerBlueRight] = new(DownwardGateTriggerColor.Blue, Spatial.HorizontalDirection.Right),
            [ShootableReaction.GateTriggerRedLeft] = new(DownwardGateTriggerColor.Red, Spatial.HorizontalDirection.Left),
            [ShootableReaction.GateTriggerRedRight] = new(DownwardGateTriggerColor.Red, Spatial.HorizontalDirection.Right),
            [ShootableReaction.GateTriggerGreenLeft] = new(DownwardGateTriggerColor.Green, Spatial.HorizontalDirection.Left),
            [ShootableReaction.GateTriggerGreenRight] = new(DownwardGateTriggerColor.Green, Spatial.HorizontalDirection.Right),
            [ShootableReaction.GateTriggerYellowLeft] = new(DownwardGateTriggerColor.Yellow, Spatial.HorizontalDirection.Left),
            [ShootableReaction.GateTriggerYellowRight] = new(DownwardGateTriggerColor.Yellow, Spatial.HorizontalDirection.Right),
        });
}
