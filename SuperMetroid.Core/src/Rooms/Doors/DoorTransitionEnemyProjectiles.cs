namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>Whether enemy projectiles run or are held during a door transition.</summary>
public enum DoorTransitionEnemyProjectiles
{
    Run,
    Held,
}
