namespace SuperMetroid.AssetExtraction.Installation;

using Core.Rooms.Scrolling;
using Rooms;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the room-scrolling overreads.</summary>
    public string RoomScrollOverreadDirectory =>
        Path.Combine(ContentDirectory, "room-scroll-overreads");

    /// <summary>Loads the scroll cells past room screens from the directory above.</summary>
    internal Core.Compatibility.ScrollCellsPastRoomScreens<RoomScrollState>
        LoadScrollCellsPastRoomScreens() =>
        RoomScrollOverreadFiles.Load(RoomScrollOverreadDirectory);
}
