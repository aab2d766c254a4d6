namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What a Samus eater's bite does.</summary>
public enum SamusEaterBite
{
    None,
    Damage,
    SoundAndDamage,
}
