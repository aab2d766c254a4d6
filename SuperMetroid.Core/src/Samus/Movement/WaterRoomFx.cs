namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The water room fx: Water, TourianEntranceStatue.
/// </summary>
public enum WaterRoomFx
{
    Water,
    TourianEntranceStatue,
}
