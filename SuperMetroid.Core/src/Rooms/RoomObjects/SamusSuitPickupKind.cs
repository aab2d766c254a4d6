namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The suit a pickup gives Samus.</summary>
public enum SamusSuitPickupKind
{
    Varia,
    Gravity,
}
