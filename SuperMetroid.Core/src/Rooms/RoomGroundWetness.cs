namespace SuperMetroid.Core.Rooms;

/// <summary>How wet a room's ground is where Samus lands.</summary>
public enum RoomGroundWetness
{
    Dry,
    Wet,
    WetWhileRaining,
    WetBelowWaterline,
}
