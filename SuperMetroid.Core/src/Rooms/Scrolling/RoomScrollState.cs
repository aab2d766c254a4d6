namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>How the camera may scroll over one room screen.</summary>
public enum RoomScrollState
{
    /// <summary>The camera may not scroll onto the screen.</summary>
    Closed,

    /// <summary>The camera may scroll onto the screen, held aligned to its top.</summary>
    OpenAlignedToTop,

    /// <summary>The camera may scroll freely onto the screen.</summary>
    Open,
}
