namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed form of one background tilemap: its pages of 32x32 cells in order, the last one
/// holding only the cells the tilemap has left.
/// </summary>
public sealed partial record RoomBackgroundTilemapDocument
{
    public required int Version { get; init; }
    public required RoomBackgroundTilemapPage[] Pages { get; init; }
}
