using System.Text.Json;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs where each retail room's level holds its door blocks and which entry of the room's
/// door list each one leads through, and reads them back as each room and level's door blocks.
/// </summary>
public static partial class RoomDoorBlockFiles
{
    internal const string FileName = "door-blocks.json";

    /// <summary>The version written in the file; a file of another version is refused.</summary>
    internal const int Version = 1;

    /// <summary>The installed file: every room and level with its door blocks.</summary>
    public sealed record Document(int Version, RoomDocument[] Rooms);

    /// <summary>One room's level and its door blocks.</summary>
    public sealed record RoomDocument(string Room, string Level, DoorBlockDocument[] Blocks);

    /// <summary>One door block: its cell in the level and its index into the room's door list.</summary>
    public sealed record DoorBlockDocument(int X, int Y, int Door);

    /// <summary>Every room with each distinct level its retail states load, in room order.</summary>
    internal static IReadOnlyList<RoomLevelUse> RetailUses => Uses.Value;

    private static readonly Lazy<IReadOnlyList<RoomLevelUse>> Uses = new(() =>
        [.. RetailRooms.All.SelectMany(room => RoomStateLists.GetStates(room).Select(state => state.Level).Distinct()
            .Select(level => new RoomLevelUse(room, level)))]);

    /// <summary>
    /// Writes the door blocks of every retail room and level into <paramref name="directory"/>, from
    /// each level's door-block cells and the door-list index their behaviour bytes hold.
    /// </summary>
    internal static void Extract(string directory, IReadOnlyDictionary<RoomLevelId, IReadOnlyDictionary<Position16<RoomBlocks>, int>> doorLinks)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Ensure.NotNull(doorLinks, nameof(doorLinks));
        var rooms = new List<RoomDocument>(RetailUses.Count);
        foreach (RoomLevelUse use in RetailUses)
        {
            IReadOnlyDictionary<Position16<RoomBlocks>, int> links = Ensure.Listed(doorLinks, use.Level);
            int doors = DoorsOf(use.Room).Count;
            var blocks = new List<DoorBlockDocument>(links.Count);
            foreach (var (cell, door) in links.OrderBy(static link => link.Key.Y).ThenBy(static link => link.Key.X))
            {
                if ((uint)door >= (uint)doors)
                    throw new InvalidDataException($"{use.Room.Name}'s level {use.Level} has a door block at ({cell.X},{cell.Y}) leading through door {door} of its {doors}.");
                blocks.Add(new DoorBlockDocument(cell.X, cell.Y, door));
            }

            rooms.Add(new RoomDocument(use.Room.Name, use.Level.Name, [.. blocks]));
        }

        Directory.CreateDirectory(directory);
        File.WriteAllBytes(
            Path.Combine(directory, FileName),
            JsonSerializer.SerializeToUtf8Bytes(new Document(Version, [.. rooms]), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
    }

    /// <summary>Reads the door blocks of every retail room and level from <paramref name="directory"/>.</summary>
    internal static IReadOnlyDictionary<RoomLevelUse, IReadOnlyList<RoomDoorBlock>> Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = Path.Combine(directory, FileName);
        if (!File.Exists(path))
            throw new InvalidDataException($"Room door-block file {path} is missing.");
        Document document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "room door-block file " + path);
        if (document.Version != Version || document.Rooms is null)
            throw new InvalidDataException($"Room door-block file {path} is not at version {Version} or lists no rooms.");

        Dictionary<(string Room, string Level), RoomLevelUse> uses = RetailUses.ToDictionary(static use => (use.Room.Name, use.Level.Name));
        var loaded = new Dictionary<RoomLevelUse, IReadOnlyList<RoomDoorBlock>>(uses.Count);
        foreach (RoomDocument room in document.Rooms)
        {
            if (room?.Room is null || room.Level is null || room.Blocks is null)
                throw new InvalidDataException($"Room door-block file {path} has an incomplete room entry.");
            if (!uses.TryGetValue((room.Room, room.Level), out RoomLevelUse use))
                throw new InvalidDataException($"Room door-block file {path} names {room.Room} in level {room.Level}, which no retail state loads.");
            IReadOnlyList<DoorBlockExit> doors = DoorsOf(use.Room);
            var blocks = new RoomDoorBlock[room.Blocks.Length];
            for (int index = 0; index < blocks.Length; index++)
            {
                DoorBlockDocument block = room.Blocks[index]
                    ?? throw new InvalidDataException($"Room door-block file {path} has an empty block in {room.Room}.");
                if (block.X is < 0 or > ushort.MaxValue || block.Y is < 0 or > ushort.MaxValue || (uint)block.Door >= (uint)doors.Count)
                    throw new InvalidDataException($"Room door-block file {path} has {room.Room}'s block ({block.X},{block.Y}) through door {block.Door} of {doors.Count}.");
                blocks[index] = new RoomDoorBlock(new Position16<RoomBlocks>(block.X, block.Y), doors[block.Door]);
            }

            if (!loaded.TryAdd(use, blocks))
                throw new InvalidDataException($"Room door-block file {path} lists {room.Room} in level {room.Level} twice.");
        }

        return loaded;
    }

    private static IReadOnlyList<DoorBlockExit> DoorsOf(RoomDefinition room) =>
        RoomDoorListDefinitions.ByRoom.TryGetValue(room, out IReadOnlyList<DoorBlockExit>? doors) ? doors : [];
}
