namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// The tileset a room state draws its blocks from, resolved from its graphics set (<see cref="RoomTilesets"/>).
/// A value, as the sheets that name it save it: two tilesets of one graphics set are equal.
/// </summary>
public readonly partial record struct TilesetDefinition(RoomGraphicsSet GraphicsSet);
