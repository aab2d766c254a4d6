namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The projectiles an eye door spawns: sweat, or smoke scattered or centred.</summary>
public enum EyeDoorProjectileDefinition
{
    Sweat,
    ScatteredSmoke,
    CenteredSmoke,
}
