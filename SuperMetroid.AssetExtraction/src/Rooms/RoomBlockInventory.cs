/*
 * Collects, for each tileset, the set of level block numbers that appear on screen in any room
 * state using it. Load reads the installed room layouts, level streams and x-ray reveals from
 * fixed subfolders of the content root, and decodes straddled terrain. RetailStates pairs every
 * room state with its level, its stream, its straddled shot reactions and the doors that lead into
 * its room. Of then merges each state's placed blocks, plus the blocks of every writer that runs
 * in that state, into its tileset's set. Shown is the only query and is valid once Of has built
 * the inventory.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.AssetExtraction.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>All level blocks that each tileset shows, assembled from installed room state levels,
/// their entrance doors, and the block writers that run in each drawn state outside Ceres.</summary>
internal sealed partial class RoomBlockInventory {
    /// <summary>
    /// Each sorted set holds block numbers, and repeats from overlapping states collapse into one
    /// entry.
    /// </summary>
    private readonly Dictionary<TilesetDefinition, SortedSet<int>> shown;

    private RoomBlockInventory(Dictionary<TilesetDefinition, SortedSet<int>> shown) => this.shown = shown;

    /// <summary>
    /// Throws only when no state loaded the tileset. A tileset whose states never draw the level
    /// still has an entry, which is an empty set.
    /// </summary>
    internal IReadOnlySet<int> Shown(TilesetDefinition tileset) {
        return shown.TryGetValue(tileset, out SortedSet<int>? blocks) ? blocks
            : throw new System.IO.InvalidDataException("No inventoried room state loads tileset " + RoomBlockSheet.NameOf(tileset) + ".");
    }

    internal static RoomBlockInventory Load(string content) {
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        RoomLevelArtworks levels = RoomVisualLayoutFiles.Load(Path.Combine(content, "room-layouts"));
        InstalledRoomLevelStreams terrain = RoomLevelStreamFiles.Load(Path.Combine(content, "room-level-streams"));
        InstalledXrayReveals xray = SuperMetroid.AssetExtraction.Samus.XrayRevealVisualFiles.Load(Path.Combine(content, "xray-reveals"));
        StraddledTerrain<RoomTerrainBlock> straddled = StraddledTerrainFiles.Read(StraddledTerrainFiles.Decode());
        return Of(RetailStates(levels, terrain, straddled), RoomBlockWriters.Of(RoomObjectVisualCatalogSet.Load(content), xray));
    }

    internal static RoomBlockInventory Of(IEnumerable<InventoriedRoomState> states, IReadOnlyList<RoomBlockWriter> writers) {
        Ensure.NotNull(states);
        Ensure.NotNull(writers);
        var shown = new Dictionary<TilesetDefinition, SortedSet<int>>();
        foreach (InventoriedRoomState state in states) {
            Ensure.NotNull(state);
            // The tileset is registered before the DrawsLevel check, so Shown returns an empty set
            // for it instead of throwing.
            if (!shown.TryGetValue(state.Tileset, out SortedSet<int>? blocks)) shown.Add(state.Tileset, blocks = []);
            if (!state.DrawsLevel) continue;
            blocks.UnionWith(state.Placed);
            // Ceres states contribute only their placed blocks. The writer pass below is skipped
            // for them.
            if (state.InCeres) continue;
            foreach (RoomBlockWriter writer in writers)
                if (writer.RunsIn(state)) blocks.UnionWith(writer.Blocks);
        }
        return new RoomBlockInventory(shown);
    }

    private static IEnumerable<InventoriedRoomState> RetailStates(RoomLevelArtworks levels, InstalledRoomLevelStreams terrain, StraddledTerrain<RoomTerrainBlock> straddled) {
        // Maps each destination room to the doors whose exits lead through a door into it.
        // Indexing a room with no such door gives an empty sequence, not an error.
        ILookup<RoomDefinition, DoorDefinition> entrances = RoomDoorListDefinitions.ByRoom.Values.SelectMany(list => list)
            .OfType<DoorBlockExit.ThroughDoor>().Select(exit => exit.Door).ToLookup(door => door.DestinationRoom);
        // Several states can share one level stream, so the reactions are computed once per stream
        // and reused.
        var straddledShots = new Dictionary<InstalledRoomLevel, IReadOnlySet<RoomTerrainReaction>>();
        foreach (RoomDefinition room in RetailRooms.All)
            foreach (SuperMetroid.Core.World.RoomStates.RoomStateSettings state in RoomStateLists.GetStates(room)) {
                InstalledRoomLevel terrainStream = terrain.Get(state.Level);
                if (!straddledShots.TryGetValue(terrainStream, out IReadOnlySet<RoomTerrainReaction>? reactions))
                    straddledShots.Add(terrainStream, reactions = StraddledShotReactions.Of(terrainStream, straddled));
                // The states are yielded lazily, so the files are only read from when Of
                // enumerates them.
                yield return InventoriedRoomState.Of(room, state, levels.Get(state.Level), terrainStream, reactions, entrances[room]);
            }
    }
}
