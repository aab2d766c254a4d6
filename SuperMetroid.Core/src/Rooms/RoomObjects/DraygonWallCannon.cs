/*
 * Identifies Draygon's four wall cannons, their facing and start state, and the hook that disables
 * one.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

public interface IDraygonCannonControl
{
    void DisableDraygonCannon(DraygonWallCannon cannon);
}

public enum DraygonCannonOrientation
{
    Left,
    Right,
}

internal enum DraygonCannonStart
{
    Whole,
    Destroyed,
}

public enum DraygonWallCannon
{
    UpperLeft,
    LowerLeft,
    UpperRight,
    LowerRight,
}
