namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The animation segments of a Samus eater.</summary>
public enum SamusEaterSegment
{
    Idle,
    Chew,
    Released,
}
