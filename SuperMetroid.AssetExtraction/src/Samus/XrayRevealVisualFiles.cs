using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Installs what the X-ray scope shows: the blocks each revealing kind of block copies in, the
/// block each tank shows, and each room's overlay, as one JSON file, and reads them back.
/// </summary>
/// <remarks>
/// In the cartridge, the reveal table in bank $91 holds a word pointer for each collision type to
/// a list of its entries, each a behaviour byte's word and a word pointer to the blocks it copies
/// in reading order, the list ending with $FFFF. A tank's block is the first block word of its
/// item's draw list, whose pointer the item draw table in bank $84 holds in tank order. A room
/// overlay in bank $8F is a word count, then that many blocks, each its X and Y byte and its
/// level block word.
/// </remarks>
public static partial class XrayRevealVisualFiles
{
    internal const string FileName = "xray-reveals.json";
    internal const int Version = 1;
    private const ushort EndOfList = 0xFFFF;
    private const int BlockMask = 0x3FF;

    /// <summary>The installed file.</summary>
    public sealed record Document(int Version, RevealDocument[] Reveals, Dictionary<string, ushort> Tanks, OverlayDocument[] Rooms);

    /// <summary>One revealing kind of block and the blocks it copies in, in reading order.</summary>
    public sealed record RevealDocument(string Type, string? Reaction, int[] Blocks);

    /// <summary>One room's overlay: its blocks, each at its cell.</summary>
    public sealed record OverlayDocument(string Overlay, OverlayBlockDocument[] Blocks);

    /// <summary>One overlay block: its cell and its level block word.</summary>
    public sealed record OverlayBlockDocument(int X, int Y, ushort Word);

    /// <summary>The order the collision types are listed and fingerprinted in.</summary>
    internal static WrittenOrder<RoomCollisionType> CollisionOrder { get; } =
        new(Ensure.EveryMemberOnce<RoomCollisionType>(Enum.GetValues<RoomCollisionType>()));

    /// <summary>The tanks in the order the item draw table lists them.</summary>
    internal static IReadOnlyList<InWorldCollectibleKind> TankDrawOrder { get; } =
    [
        InWorldCollectibleKind.EnergyTank,
        InWorldCollectibleKind.MissileTank,
        InWorldCollectibleKind.SuperMissileTank,
        InWorldCollectibleKind.PowerBombTank,
    ];

    /// <summary>Every kind of block the X-ray scope reveals by copying blocks in, with its copy shape.</summary>
    internal static IEnumerable<(RoomCollisionType Type, BlockReaction? Reaction, XrayRevealCopyShape Copy)> Drawn()
    {
        foreach (RoomCollisionType type in Enum.GetValues<RoomCollisionType>())
        {
            IReadOnlyList<BlockReaction> readings = BlockReactionFamilies.ReadingsOf(type);
            IEnumerable<BlockReaction?> reactions = readings.Count == 0 ? [null] : readings;
            foreach (BlockReaction? reaction in reactions)
                if (XrayReveals.Find(type, reaction) is { } shape && InstalledXrayReveals.IsDrawable(shape, out XrayRevealCopyShape copy))
                    yield return (type, reaction, copy);
        }
    }

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        var reveals = new List<RevealDocument>();
        foreach (var (type, reaction, copy) in Drawn())
        {
            int behaviour = reaction is null ? 0 : RoomBlockBehaviorCodec.Encode(reaction.Behavior);
            SnesAddress blocks = RevealBlocks(bus, type, behaviour);
            reveals.Add(new RevealDocument(
                RoomCollisionTypeKeys.Installed.Of(type),
                reaction?.Key,
                [.. Enumerable.Range(0, XrayRevealVisualBlocks.CountFor(copy)).Select(block => bus.ReadWordFixedBank(blocks.AddWithinBank(block * 2)) & BlockMask)]));
        }

        var tanks = new Dictionary<string, ushort>(StringComparer.Ordinal);
        for (int tank = 0; tank < TankDrawOrder.Count; tank++)
        {
            var draw = new SnesAddress(SamusSourceDefinitions.ItemDrawPointers.Bank, bus.ReadWordFixedBank(SamusSourceDefinitions.ItemDrawPointers.AddWithinBank(tank * 2)));
            tanks.Add(InWorldCollectibleKindKeys.Installed.Of(TankDrawOrder[tank]), bus.ReadWordFixedBank(draw.AddWithinBank(2)));
        }

        var rooms = new List<OverlayDocument>();
        foreach (XrayRoomOverlayDefinition overlay in XrayRoomOverlayDefinitions.All)
        {
            var at = new SnesAddress(SamusSourceDefinitions.XrayRoomOverlayBank.Bank, XrayRoomOverlaySources.PointerOf(overlay));
            int count = bus.ReadWordFixedBank(at);
            rooms.Add(new OverlayDocument(overlay.Name, [.. Enumerable.Range(0, count).Select(block =>
            {
                SnesAddress entry = at.AddWithinBank(2 + block * 4);
                return new OverlayBlockDocument(bus.ReadCartridgeByte(entry), bus.ReadCartridgeByte(entry.AddWithinBank(1)), bus.ReadWordFixedBank(entry.AddWithinBank(2)));
            })]));
        }

        Directory.CreateDirectory(directory);
        File.WriteAllBytes(Path.Combine(directory, FileName), JsonSerializer.SerializeToUtf8Bytes(
            new Document(Version, [.. reveals], tanks, [.. rooms]), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
    }

    public static InstalledXrayReveals Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = Path.Combine(directory, FileName);
        Document document = JsonAssetDocument.Read<Document>(File.ReadAllBytes(path), ArtworkJson.Options, "X-ray reveal file " + path);
        if (document.Version != Version || document.Reveals is null || document.Tanks is null || document.Rooms is null)
            throw new InvalidDataException($"X-ray reveal file {path} is not at version {Version} or is incomplete.");

        var entries = new List<XrayRevealVisualDefinition>(document.Reveals.Length);
        foreach (RevealDocument reveal in document.Reveals)
        {
            if (reveal?.Type is null || !RoomCollisionTypeKeys.Installed.TryParse(reveal.Type, out RoomCollisionType type))
                throw new InvalidDataException($"X-ray reveal file {path} names an unknown collision type.");
            BlockReaction? reaction = reveal.Reaction is null ? null
                : BlockReactionFamilies.ReadingsOf(type).FirstOrDefault(reading => reading.Key == reveal.Reaction)
                  ?? throw new InvalidDataException($"X-ray reveal file {path} names no reaction {reveal.Reaction} of {type}.");
            if (XrayReveals.Find(type, reaction) is not { } shape || !InstalledXrayReveals.IsDrawable(shape, out XrayRevealCopyShape copy))
                throw new InvalidDataException($"X-ray reveal file {path} draws {type}/{reveal.Reaction}, which copies nothing in.");
            entries.Add(new XrayRevealVisualDefinition(type, reaction,
                XrayRevealVisualBlocks.ForShape(copy, [.. (reveal.Blocks ?? []).Select(RoomCellPicture.OfBlock)])));
        }

        var tanks = new Dictionary<InWorldCollectibleKind, RoomBlockAppearance>();
        foreach (var (key, word) in document.Tanks)
        {
            if (!InWorldCollectibleKindKeys.Installed.TryParse(key, out InWorldCollectibleKind tank))
                throw new InvalidDataException($"X-ray reveal file {path} names no tank {key}.");
            tanks.Add(tank, RoomLevelWordCodec.DecodeAppearance(word));
        }

        var rooms = new List<XrayRoomOverlayBlocks>(document.Rooms.Length);
        foreach (OverlayDocument room in document.Rooms)
        {
            XrayRoomOverlayDefinition overlay = XrayRoomOverlayDefinitions.All.FirstOrDefault(known => known.Name == room?.Overlay)
                ?? throw new InvalidDataException($"X-ray reveal file {path} names no room overlay {room?.Overlay}.");
            rooms.Add(new XrayRoomOverlayBlocks(overlay, [.. (room.Blocks ?? []).Select(block =>
                new XrayRoomOverlayVisual(new Position16<RoomBlocks>(block.X, block.Y), RoomLevelWordCodec.DecodeAppearance(block.Word)))]));
        }

        return new InstalledXrayReveals(entries, new InstalledXrayOverlays(tanks, rooms));
    }

    /// <summary>Where the blocks a collision type's entry for <paramref name="behaviour"/> copies in are.</summary>
    private static SnesAddress RevealBlocks(IImportCartridgeSource bus, RoomCollisionType type, int behaviour)
    {
        byte bank = SamusSourceDefinitions.XrayRevealTableBank.Bank;
        var table = new SnesAddress(bank, SamusSourceDefinitions.XrayRevealBlockTypeTable);
        var list = new SnesAddress(bank, bus.ReadWordFixedBank(table.AddWithinBank(RoomLevelWordCodec.KindsByNibble.IndexOf(type) * 2)));
        for (int entry = 0; ; entry++)
        {
            ushort value = bus.ReadWordFixedBank(list.AddWithinBank(entry * 4));
            if (value == EndOfList)
                throw new InvalidDataException($"The X-ray reveal table lists no {type} entry for behaviour ${behaviour:X2}.");
            if (value == behaviour)
                return new SnesAddress(bank, bus.ReadWordFixedBank(list.AddWithinBank(entry * 4 + 2)));
        }
    }
}
