using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record DownwardGateTriggerDefinition(
    TerrainChange Change,
    DownwardGateTriggerShots SetOffBy,
    SoundEffectId? RejectionSound = null);
