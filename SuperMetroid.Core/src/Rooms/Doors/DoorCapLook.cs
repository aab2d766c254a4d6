namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The images a door cap is shown with as it opens and closes.</summary>
public enum DoorCapLook
{
    Closed,
    Ajar,
    HalfOpen,
    NearlyOpen,
    Cleared,
    ClosedSolid,
    Regular,
    SolidOverlay,
    Open,
    Shut,
}
