using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs what each retail room level shows, its foreground and background block pictures, one
/// binary file a level, and reads them back as <see cref="RoomLevelArtworks"/>.
/// </summary>
/// <remarks>
/// A file holds the level's width and height in blocks (four little-endian bytes each), then its
/// foreground appearances row by row, then its background ones, each as the level stream files
/// write an appearance.
/// </remarks>
public static partial class RoomVisualLayoutFiles
{
    private const int BlocksPerScreen = 16;
    private const int MagicVersion = 1;

    /// <summary>Every level a retail room state loads, with the width in blocks of the rooms that load it.</summary>
    internal static IReadOnlyDictionary<RoomLevelId, int> RetailLevels => Retail.Value.Widths;

    /// <summary>Every level a retail room state loads, with the areas of the rooms that load it.</summary>
    internal static IReadOnlyDictionary<RoomLevelId, IReadOnlyCollection<AreaId>> RetailLevelAreas => Retail.Value.Areas;

    private static readonly Lazy<(Dictionary<RoomLevelId, int> Widths, Dictionary<RoomLevelId, IReadOnlyCollection<AreaId>> Areas)> Retail =
        new(ReadRetailLevels);

    internal static string FileName(RoomLevelId level) => $"layout-{level.Name}.bin";

    /// <summary>Decodes every retail level from the cartridge and writes its layout file into <paramref name="directory"/>.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Directory.CreateDirectory(directory);
        foreach (var (level, width) in RetailLevels.OrderBy(static item => item.Key.Name, StringComparer.Ordinal))
        {
            byte[] source = RomDataReader.Decompress(bus, RoomLevelSourceDefinitions.Addresses[level], 32768, 4194304);
            InstalledRoomLevel decoded = RoomLevelStreamDecoder.Decode(level, source, width, RetailLevelAreas[level]);
            File.WriteAllBytes(Path.Combine(directory, FileName(level)), Encode(decoded.Size, decoded.Foreground.Select(static block => block.Appearance), decoded.Background));
        }
    }

    /// <summary>Reads the layout file of every retail level from <paramref name="directory"/>.</summary>
    public static RoomLevelArtworks Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var layouts = new Dictionary<RoomLevelId, RoomLevelArtwork>(RetailLevels.Count);
        foreach (var (level, width) in RetailLevels)
        {
            string path = Path.Combine(directory, FileName(level));
            if (!File.Exists(path))
                throw new InvalidDataException($"Room layout file {path} is missing.");
            RoomLevelArtwork artwork = Decode(level, File.ReadAllBytes(path), path);
            if (artwork.Size.X != width)
                throw new InvalidDataException($"Room layout file {path} is {artwork.Size.X} blocks wide; its rooms are {width}.");
            layouts.Add(level, artwork);
        }

        return new RoomLevelArtworks(layouts, RetailLevels.Keys);
    }

    internal static byte[] Encode(Extent16<RoomBlocks> size, IEnumerable<RoomBlockAppearance> foreground, IEnumerable<RoomBlockAppearance> background)
    {
        using var stream = new MemoryStream();
        using (var writer = new BinaryWriter(stream))
        {
            writer.Write(MagicVersion);
            writer.Write((int)size.X);
            writer.Write((int)size.Y);
            int written = 0;
            foreach (RoomBlockAppearance appearance in foreground)
            {
                RoomLevelStreamFiles.WriteAppearance(writer, appearance);
                written++;
            }

            foreach (RoomBlockAppearance appearance in background)
            {
                RoomLevelStreamFiles.WriteAppearance(writer, appearance);
                written++;
            }

            if (written != 2 * size.Area)
                throw new InvalidDataException($"A {size.X}x{size.Y} room layout needs {2 * size.Area} appearances, not {written}.");
        }

        return stream.ToArray();
    }

    internal static RoomLevelArtwork Decode(RoomLevelId level, byte[] file, string path)
    {
        try
        {
            using var reader = new BinaryReader(new MemoryStream(file, writable: false));
            int version = reader.ReadInt32();
            if (version != MagicVersion)
                throw new InvalidDataException($"Room layout file {path} has version {version}, not {MagicVersion}.");
            int width = reader.ReadInt32(), height = reader.ReadInt32();
            if (width <= 0 || height <= 0 || width > ushort.MaxValue || height > ushort.MaxValue)
                throw new InvalidDataException($"Room layout file {path} is {width}x{height} blocks.");
            var size = new Extent16<RoomBlocks>(width, height);
            var foreground = new RoomBlockAppearance[size.Area];
            var background = new RoomBlockAppearance[size.Area];
            for (int index = 0; index < foreground.Length; index++)
                foreground[index] = RoomLevelStreamFiles.ReadAppearance(reader);
            for (int index = 0; index < background.Length; index++)
                background[index] = RoomLevelStreamFiles.ReadAppearance(reader);
            if (reader.BaseStream.Position != reader.BaseStream.Length)
                throw new InvalidDataException($"Room layout file {path} runs past its {width}x{height} blocks.");
            return new RoomLevelArtwork(level, size, foreground, background);
        }
        catch (EndOfStreamException exception)
        {
            throw new InvalidDataException($"Room layout file {path} ends early.", exception);
        }
    }

    private static (Dictionary<RoomLevelId, int>, Dictionary<RoomLevelId, IReadOnlyCollection<AreaId>>) ReadRetailLevels()
    {
        var widths = new Dictionary<RoomLevelId, int>();
        var areas = new Dictionary<RoomLevelId, HashSet<AreaId>>();
        foreach (RoomDefinition room in RetailRooms.All)
        {
            int width = room.Size.X * BlocksPerScreen;
            foreach (var state in RoomStateLists.GetStates(room))
            {
                if (widths.TryGetValue(state.Level, out int known) && known != width)
                    throw new InvalidDataException($"Room level {state.Level} is loaded by rooms {known} and {width} blocks wide.");
                widths[state.Level] = width;
                if (!areas.TryGetValue(state.Level, out HashSet<AreaId>? levelAreas))
                    areas.Add(state.Level, levelAreas = []);
                levelAreas.Add(room.Area);
            }
        }

        return (widths, areas.ToDictionary(static entry => entry.Key, static entry => (IReadOnlyCollection<AreaId>)entry.Value));
    }
}
