using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Pairs the tileset the room has been set up to use with the installed
/// tileset artwork set.
/// </summary>
[StateGraph]
public sealed partial record RoomTilesetArtwork(
    TilesetDefinition Tileset,
    InstalledRoomArtwork Pictures);
