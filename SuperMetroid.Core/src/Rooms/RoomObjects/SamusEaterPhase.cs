namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The phase of a Samus eater.</summary>
public enum SamusEaterPhase
{
    Resting,
    Biting,
    Chewing,
    Released,
}
