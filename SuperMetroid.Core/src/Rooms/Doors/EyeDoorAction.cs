namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What an eye door does at a point of its sequence.</summary>
public enum EyeDoorAction
{
    Shoot,
    SpawnTwoSmoke,
    SpawnSweat,
}
