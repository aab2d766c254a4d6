using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public readonly partial record struct DownwardGateTrigger(
    DownwardGateTriggerColor Color,
    HorizontalDirection Side);
