using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.World.RoomStates;
using SuperMetroid.Core.Assets;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Repeated frontend floors.</summary>
internal static partial class RepeatingFloors
{
    /// <summary>
    /// These frontend floors repeat their last tile after processing; any other floor does not.
    /// </summary>
    private static readonly FrozenSet<SpriteSheetId> RepeatedFrontendFloors = [
        SpriteSheetId.TitleSamusFloor,
        SpriteSheetId.GameOverTile1Floor,
        SpriteSheetId.CeresMode7Floor
    ];

    /// <summary>Whether a processed frontend floor repeats its last tile.</summary>
    internal static bool Repeats(SpriteSheetId floor) => RepeatedFrontendFloors.Contains(floor);

    /// <summary>Whether a tileset serves a retail room state whose turning floor is a frozen tile.</summary>
    internal static bool Repeats(TilesetDefinition tileset)
        => RetailRooms.All.SelectMany(RoomStateLists.GetStates).Any(state =>
            state.TurningFloor == RoomTurningFloor.FrozenTile && RoomTilesets.Get(state.GraphicsSet) == tileset);
}
