namespace SuperMetroid.Core.Rooms;

/// <summary>How the viewport is loaded with a room.</summary>
public enum RoomViewportLoadMode
{
    KeepSourceScreenWhileScrollingIn,
    DisplayInitialViewport,
}
