namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>The installed room-FX layer 3 tilemaps: one page of tile words per effect type that draws
/// one, keyed by the type's name.</summary>
public sealed partial class RoomFxLayer3TilemapDocument
{
    public required int Version { get; init; }

    public required Dictionary<string, ushort[]> Pages { get; init; }
}
