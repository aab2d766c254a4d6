using System.Text.Json;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs the level block word each room-object setup routine writes into its block, as one JSON
/// file, and reads them back as the blocks those setups show.
/// </summary>
public static partial class RoomObjectSetupBlockFiles
{
    internal const string FileName = "setup-blocks.json";

    /// <summary>The version written in the file; a file of another version is refused.</summary>
    internal const int Version = 1;

    /// <summary>The installed file: each setup block's level word under its id.</summary>
    public sealed record Document(int Version, Dictionary<string, ushort> Blocks);

    /// <summary>The setup blocks the cartridge's setup routines write, in enum order.</summary>
    internal static IReadOnlyList<RoomObjectSetupBlock> Installed { get; } =
        [.. EnumOrder.Values<RoomObjectSetupBlock>().Where(RoomObjectSetupBlockSourceDefinitions.Words.ContainsKey)];

    /// <summary>The name of a setup block in the installed file: its member name, hyphenated.</summary>
    public static string Id(RoomObjectSetupBlock block) =>
        InstalledArtworkNames.Hyphenated(Enum.IsDefined(block)
            ? block.ToString()
            : throw new ArgumentOutOfRangeException(nameof(block), block, "Undefined room-object setup block."));

    /// <summary>Reads each setup block's word from the cartridge and writes the file into <paramref name="directory"/>.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var blocks = new Dictionary<string, ushort>(StringComparer.Ordinal);
        foreach (RoomObjectSetupBlock block in Installed)
            blocks.Add(Id(block), ReadWord(bus, block));
        Directory.CreateDirectory(directory);
        File.WriteAllBytes(
            Path.Combine(directory, FileName),
            JsonSerializer.SerializeToUtf8Bytes(new Document(Version, blocks), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
    }

    /// <summary>Reads the installed setup blocks from <paramref name="directory"/>.</summary>
    public static InstalledRoomObjectSetupBlocks Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = Path.Combine(directory, FileName);
        Document document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "room-object setup block file " + path);
        if (document.Version != Version || document.Blocks is null)
            throw new InvalidDataException($"Room-object setup block file {path} is not at version {Version} or lists no blocks.");
        if (document.Blocks.Count != Installed.Count)
            throw new InvalidDataException($"Room-object setup block file {path} holds {document.Blocks.Count} blocks, not {Installed.Count}.");
        var shown = new Dictionary<RoomObjectSetupBlock, RoomBlockAppearance>();
        foreach (RoomObjectSetupBlock block in Installed)
        {
            if (!document.Blocks.TryGetValue(Id(block), out ushort word))
                throw new InvalidDataException($"Room-object setup block file {path} has no block '{Id(block)}'.");
            shown.Add(block, RoomLevelWordCodec.DecodeAppearance(word));
        }

        return new InstalledRoomObjectSetupBlocks(shown);
    }

    /// <summary>
    /// The word a setup block's routine writes; where several routines write it, they must write
    /// the same word.
    /// </summary>
    internal static ushort ReadWord(IImportCartridgeSource bus, RoomObjectSetupBlock block)
    {
        IReadOnlyList<SnesAddress> sources = Ensure.Listed(RoomObjectSetupBlockSourceDefinitions.Words, block);
        ushort word = bus.ReadWordFixedBank(sources[0]);
        foreach (SnesAddress source in sources.Skip(1))
        {
            ushort other = bus.ReadWordFixedBank(source);
            if (other != word)
                throw new InvalidDataException($"Setup block {block} is written as ${word:X4} at {sources[0]} but ${other:X4} at {source}.");
        }

        return word;
    }
}
