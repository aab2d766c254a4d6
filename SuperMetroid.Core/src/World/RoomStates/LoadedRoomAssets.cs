using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Data layers required to draw and collide a room's content.
/// </summary>
/// <remarks>
/// These are room assets, not persistent room state: scroll data is operational cell data, while
/// level data and graphics are installed presentation/authoring assets.
/// </remarks>
public sealed partial class LoadedRoomAssets : IStateGraphNode
{
    private LoadedRoomAssets(SelectedRoom room, RoomLevelData levelData, RoomScrollGrid scrolls, RoomTilesetArtwork tileset)
    {
        Room = room;
        LevelData = levelData;
        Scrolls = scrolls;
        Tileset = tileset.Tileset;
        Pictures = tileset.Pictures;
    }

    public SelectedRoom Room { get; }

    public RoomLevelData LevelData { get; }

    public RoomScrollGrid Scrolls { get; }

    public TilesetDefinition Tileset { get; }
    public InstalledRoomArtwork Pictures { get; }
    /// <summary>
    /// Looked up again from Pictures on every read rather than cached.
    /// </summary>
    public RoomBlockSheet BlockSheet => Pictures.Get(Tileset);

    /// <summary>
    /// Loads every independent asset exactly once before an initial state can be committed.
    /// </summary>
    /// <remarks>
    /// Missing rows, animation frames, colours, or block bytes intentionally propagate from the source
    /// catalogs rather than being replaced with a smaller or blank visual layout.
    /// </remarks>
    public static LoadedRoomAssets Load(
        ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> scrollCells,
        SelectedRoom room,
        RoomAssetCatalogs catalogs)
    {
        // Arguments are checked before any catalog lookup.
        Ensure.NotNull(scrollCells, nameof(scrollCells));
        Ensure.NotNull(room, nameof(room));
        Ensure.NotNull(catalogs, nameof(catalogs));

        RoomLevelArtworks visualLayouts = catalogs.VisualLayouts;
        TilesetDefinition tileset = RoomTilesets.Get(room.State.GraphicsSet);
        // The level stream, its door blocks and its visual layout are all looked up by the same
        // room.State.Level key, so they describe one level.
        RoomLevelData levelData = LoadLevelData(
            room,
            catalogs.LevelStreams.Get(room.State.Level),
            catalogs.LevelStreams.DoorBlocks(room.Definition, room.State.Level),
            visualLayouts.Get(room.State.Level));
        RoomScrollGrid scrolls = LoadScrolls(scrollCells, room, catalogs.ScrollCellsPastRoomScreens);
        return new LoadedRoomAssets(room, levelData, scrolls, new RoomTilesetArtwork(tileset, catalogs.BlockSheets));
    }

    /// <summary>
    /// Returns null when the room has no turning floor; otherwise every call builds a new
    /// RoomFloor.
    /// </summary>
    public RoomFloor? CreateFloor() => Room.State.TurningFloor == RoomTurningFloor.NoFloor
        ? null
        : new RoomFloor(Pictures.FloorOf(Tileset));

    private static RoomLevelData LoadLevelData(
        SelectedRoom room,
        InstalledRoomLevel level,
        IReadOnlyCollection<RoomDoorBlock> doorBlocks,
        RoomLevelArtwork visualLayout)
    {
        Extent16<RoomBlocks> blockSize = RoomGridConversions.ToRoomBlocks(room.Size);
        // Width must match the room exactly, but stored data may be taller than the room's
        // screens; only fewer rows is rejected, so extra rows below the visible area are accepted
        // as they are.
        if (level.Size.X != blockSize.X || level.Size.Y < blockSize.Y)
        {
            throw new InvalidDataException(
                $"Room {room.Definition.Name}'s installed {level.Size.X}x{level.Size.Y}-block level cannot contain its " +
                $"{room.Size.X}x{room.Size.Y} visible screens.");
        }

        // Behaviours are resolved against this room's area once, up front, so RoomLevelPlanes gets
        // a finished array.
        RoomBlockBehavior[] behaviors = level.Behaviors.Select(behavior => behavior.In(room.Area)).ToArray();
        // Cells outside the room come from the stored past-grid blocks, with EdgeSolid and no
        // behaviour as the values passed in for the rest.
        return new RoomLevelData(
            level.Size,
            new RoomLevelPlanes(level.Foreground.AsSpan(), behaviors, level.Background.AsSpan()),
            new TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior>(
                level.PastGrid.Blocks,
                level.PastGrid.SpaceBlocks,
                RoomTerrainBlocks.EdgeSolid,
                RoomBlockBehavior.None),
            doorBlocks,
            visualLayout);
    }

    private static RoomScrollGrid LoadScrolls(
        ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> scrollCells,
        SelectedRoom room,
        ScrollCellsPastRoomScreens<RoomScrollState> pastScreens) =>
        RoomScrollGrid.FromDefinition(scrollCells, room.State.Scroll, room.Size, pastScreens);
}
