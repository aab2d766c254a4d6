/*
 * Keeps one CRE atlas plus a map of atlases by block set, and checks at construction that every
 * block set listed in RoomTilesets.All has a non-null atlas. Get then throws only for block sets
 * missing from the map. It also defines a cell record holding a tile position, palette, priority
 * and flip flags.
 */
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Room graphics atlases for every installed CRE/level-data block-set pair.</summary>
public sealed partial class RoomMetatileCatalog
{
    internal readonly Dictionary<RoomBlockSet, RoomMetatileAtlas> byRoomBlockSet;

    public RoomMetatileCatalog(RoomMetatileAtlas cre, IReadOnlyDictionary<RoomBlockSet, RoomMetatileAtlas> atlases)
    {
        Cre = Ensure.NotNull(cre, nameof(cre));
        Ensure.NotNull(atlases, nameof(atlases));
        foreach (TilesetDefinition tileset in RoomTilesets.All) {
            RoomBlockSet blocks = tileset.Blocks;
            // A null value fails the same as an absent key.
            if (!atlases.TryGetValue(blocks, out RoomMetatileAtlas? atlas) || atlas is null) {
                throw new InvalidDataException($"RoomMetatileCatalog lacks graphics set {tileset.GraphicsSet}'s {blocks}.");
            }
        }
        // Copies the map, so later changes to the caller's dictionary do not affect lookups.
        byRoomBlockSet = new Dictionary<RoomBlockSet, RoomMetatileAtlas>(atlases);
    }

    public RoomMetatileAtlas Cre { get; }
    /// <summary>
    /// Throws InvalidDataException for an unknown block set instead of returning null.
    /// </summary>
    public RoomMetatileAtlas Get(RoomBlockSet set)
        => byRoomBlockSet.TryGetValue(set, out RoomMetatileAtlas? atlas)
            ? atlas
            : throw new InvalidDataException($"No RoomMetatileAtlas is installed for {set}.");
}

public sealed partial record RoomMetatileCell
{
    public required int TileColumn { get; init; }
    public required int TileRow { get; init; }
    public required int Palette { get; init; }
    public required bool Priority { get; init; }
    public required bool FlipX { get; init; }
    public required bool FlipY { get; init; }
}
