using SuperMetroid.Core.Audio;
using SuperMetroid.Core.RoomLayout;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record DownwardGateTriggerDefinition(
    TerrainChange Change,
    DownwardGateTriggerShots SetOffBy,
    SoundEffectId? RejectionSound = null);
