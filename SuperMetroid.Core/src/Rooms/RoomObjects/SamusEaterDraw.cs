namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The frames a Samus eater is drawn with.</summary>
public enum SamusEaterDraw
{
    FloorIdle,
    FloorTeethPeeking,
    FloorTeethBared,
    FloorFangsOut,
    CeilingIdle,
    CeilingTeethPeeking,
    CeilingTeethBared,
    CeilingFangsOut,
}
