namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What a weapon does to a shot block.</summary>
public enum ShotBlockWeaponEffect
{
    ShowsReveal,
    Breaks,
}
