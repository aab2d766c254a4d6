namespace SuperMetroid.AssetExtraction.Installation;

using Rooms;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the room-terrain overreads.</summary>
    public string StraddledTerrainDirectory => Path.Combine(ContentDirectory, "straddled-terrain");

    /// <summary>Loads the room-terrain overreads from the directory above.</summary>
    public Core.Compatibility.StraddledTerrain<Core.Rooms.LevelData.RoomTerrainBlock>
        LoadStraddledTerrain() => StraddledTerrainFiles.Load(StraddledTerrainDirectory);
}
