/*
 * Holds the Ceres sheet and a per-character-set dictionary of atlases. Before copying the sheets,
 * the constructor checks that each tileset in RoomTilesets.All has a non-null atlas for its
 * character set. As a result, Get can only fail for a set that no tileset uses and that the caller
 * did not supply.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The complete per-room character-graphics library: the Ceres sheet <see cref="Cre"/> plus one atlas for every
/// tileset's own character set.</summary>
public sealed partial class RoomCharacterAtlases : IStateGraphNode {
    internal readonly Dictionary<RoomCharacterSet, RoomCharacterAtlas> byRoomCharacterSet;

    public RoomCharacterAtlases(RoomCharacterAtlas cre, IReadOnlyDictionary<RoomCharacterSet, RoomCharacterAtlas> sheets) {
        Cre = Ensure.NotNull(cre, nameof(cre));
        Ensure.NotNull(sheets, nameof(sheets));
        foreach (TilesetDefinition tileset in RoomTilesets.All) {
            RoomCharacterSet collection = tileset.Characters;
            // A key that is present but maps to null counts as missing.
            if (!sheets.TryGetValue(collection, out RoomCharacterAtlas? atlas) || atlas is null) {
                throw new InvalidDataException($"RoomCharacterAtlases lacks graphics set {tileset.GraphicsSet}'s {collection}.");
            }
        }
        // The sheets are copied into a new dictionary, so later changes to the caller's dictionary
        // do not reach this object. Extra sets not used by any tileset are kept.
        byRoomCharacterSet = new Dictionary<RoomCharacterSet, RoomCharacterAtlas>(sheets);
    }

    public RoomCharacterAtlas Cre { get; }

    public RoomCharacterAtlas Get(RoomCharacterSet set) {
        if (!byRoomCharacterSet.TryGetValue(set, out RoomCharacterAtlas? atlas)) {
            throw new InvalidDataException($"No {nameof(RoomCharacterAtlas)} is installed for {set}.");
        }
        return atlas;
    }
}
