using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The cartridge's room-level streams on disk: one file per level, plus a document naming
/// the collision kinds, block reactions and slope shapes the files' codes index.
/// </summary>
/// <remarks>
/// <para>
/// Format: four little-endian int32s (block width, block height, past-block count, past-grid
/// space blocks); then each foreground block as its terrain followed by its behaviour; then
/// each background appearance; then each past block's terrain.
/// Terrain is a collision-kind code followed by an appearance; an appearance is a shown code,
/// the block number as a uint16 when a block is shown, and a mirroring code.
/// </para>
/// <para>
/// Collision kinds, reactions per family and slope shapes are coded by their position in the
/// collision-kind document; reading checks the document names exactly the defined ones.
/// </para>
/// </remarks>
public static partial class RoomLevelStreamFiles
{
    /// <summary>The level files' collision-kind and behaviour-name document.</summary>
    internal const string CollisionKindsFileName = "room-level-streams.json";

    /// <summary>The only version the document is written at.</summary>
    private const int FormatVersion = 9;

    /// <summary>The collision-kind codes, in the order the core's installed names read.</summary>
    private static readonly ImmutableArray<RoomCollisionType> CollisionKinds = [.. RoomCollisionTypeKeys.Installed.ByIdentity.Keys];

    /// <summary>The mirroring codes, in the order the core names them.</summary>
    private static readonly ImmutableArray<BlockMirroring> MirroringCodes = ImmutableArray.Create(BlockMirroring.None, BlockMirroring.Horizontal, BlockMirroring.Vertical, BlockMirroring.Both);

    /// <summary>The levels' slope shapes, in the order the document names them.</summary>
    private static readonly IReadOnlyList<SlopeShape> SlopeShapes = RoomLevelSourceDefinitions.SlopeShapes;

    /// <summary>The block reaction families, in their written order: every family a collision kind reads through.</summary>
    private static readonly IReadOnlyList<BlockReactionFamily> FamilyOrder =
    [
        BlockReactionFamily.Shootable,
        BlockReactionFamily.Bombable,
        BlockReactionFamily.Special,
        BlockReactionFamily.SpecialAir,
        BlockReactionFamily.Spike,
        BlockReactionFamily.Grapple
    ];

    /// <summary>The block reaction families, in their written order.</summary>
    private static readonly ImmutableArray<BlockReactionFamily> Families = [.. FamilyOrder];

    /// <summary>The on-disk code for a terrain cell's appearance.</summary>
    private enum Shown { Block, Nothing }

    /// <summary>How the collision-kind and behaviour-name document is written.</summary>
    private static readonly JsonSerializerOptions JsonOptions = AssetExtractionJson.Info<CollisionKindDocument>();

    /// <summary>
    /// The on-disk code for what a terrain cell holds.
    /// </summary>
    private static readonly Dictionary<Shown, byte> ShownCodes = new()
    {
        [Shown.Block] = 0,
        [Shown.Nothing] = 1
    };

    /// <summary>The level file's name within the output directory.</summary>
    internal static string LevelFileName(RoomLevelId level) => $"level-{level.Name}.bin";

    /// <summary>Writes every retail room level's file into <paramref name="directory"/>.</summary>
    /// <remarks>
    /// Each level is decompressed from the cartridge and written in name order; its door links
    /// go to the door-block files, and the collision-kind document is written last.
    /// </remarks>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // The bus must also implement IImportCartridgeSource, or this cast throws
        // InvalidCastException.
        var cartridge = (IImportCartridgeSource)bus;

        Directory.CreateDirectory(directory);
        var doorLinks = new Dictionary<RoomLevelId, IReadOnlyDictionary<Position16<RoomBlocks>, int>>();
        // Ordinal name order makes the output order independent of culture and of the dictionary's
        // order. Load walks the levels the same way.
        foreach (var (level, roomWidth) in RoomVisualLayoutFiles.RetailLevels.OrderBy(static item => item.Key.Name, StringComparer.Ordinal))
        {
            var source = RomDataReader.Decompress(cartridge, RoomLevelSourceDefinitions.Addresses[level], 32768, 4194304);
            var bytes = Encode(level, RoomLevelStreamDecoder.Decode(level, source, roomWidth, RoomVisualLayoutFiles.RetailLevelAreas[level]));
            // Door links come from the same decompressed bytes as the level, so each level is
            // decompressed only once.
            doorLinks.Add(level, RoomLevelStreamDecoder.DoorLinks(level, source, roomWidth));
            // CreateNew throws IOException when the file already exists, so extraction needs a
            // directory without earlier output.
            using var stream = new FileStream(Path.Combine(directory, LevelFileName(level)), FileMode.CreateNew, FileAccess.Write);
            stream.Write(bytes);
        }

        // Door-block files are written after the loop because they take every level's links at
        // once.
        RoomDoorBlockFiles.Extract(directory, doorLinks);

        using var kinds = new FileStream(Path.Combine(directory, CollisionKindsFileName), FileMode.CreateNew, FileAccess.Write);
        // Each list's positions are the codes in the level files. Collision kind code N is the Nth
        // name, each family's reaction code N is its Nth reaction key, and slope code N is the Nth
        // shape name.
        JsonSerializer.Serialize(kinds, new CollisionKindDocument(
            FormatVersion,
            CollisionKinds.Select(RoomCollisionTypeKeys.Installed.Of).ToArray(),
            Families.ToDictionary(BlockReactionFamilyKeys.Installed.Of, static family => BlockReactionFamilies.Reactions(family).Select(static reaction => reaction.Key).ToArray()),
            SlopeShapes.Select(static shape => shape.Name).ToArray()),
            AssetExtractionJson.Info<CollisionKindDocument>(JsonOptions));
    }

    /// <summary>Reads the level stream files back into installable level-stream levels.</summary>
    /// <remarks>
    /// Fails when the collision-kind document or a level file is missing or malformed, or when
    /// a level's width differs from its rooms' width.
    /// </remarks>
    public static InstalledRoomLevelStreams Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);

        var kindsPath = Path.Combine(directory, CollisionKindsFileName);
        if (!File.Exists(kindsPath))
            throw new InvalidDataException($"Room-level collision kinds {kindsPath} are missing.");
        CollisionKindDocument document;
        using (var stream = File.OpenRead(kindsPath))
            document = JsonAssetDocument.Read<CollisionKindDocument>(stream, JsonOptions, $"room-level collision kinds {kindsPath}");
        // The version is checked before any names are read, so another version's layout is never
        // interpreted.
        if (document.Version != FormatVersion)
            throw new InvalidDataException($"Room-level collision kinds {kindsPath} have unsupported version {document.Version}.");
        // Codes are resolved through the document's order, not the in-code order, so files still
        // decode if the catalogue's order changes while the document's names stay valid.
        var kinds = ReadKinds(document.CollisionKinds, kindsPath);
        var reactions = ReadReactions(document.Reactions, kindsPath);
        var shapes = ReadSlopeShapes(document.SlopeShapes, kindsPath);

        var levels = new Dictionary<RoomLevelId, InstalledRoomLevel>(RoomVisualLayoutFiles.RetailLevels.Count);
        foreach (var (level, roomWidth) in RoomVisualLayoutFiles.RetailLevels.OrderBy(static item => item.Key.Name, StringComparer.Ordinal))
        {
            var path = Path.Combine(directory, LevelFileName(level));
            if (!File.Exists(path)) throw new InvalidDataException($"Room-level file {path} is missing.");
            var installed = Decode(File.ReadAllBytes(path), kinds, reactions, shapes, path);
            // Only the width is checked against the rooms; the height comes from the file alone.
            if (installed.Size.X != roomWidth)
                throw new InvalidDataException($"Room-level file {path} is {installed.Size.X} blocks wide; its rooms are {roomWidth}.");
            levels.Add(level, installed);
        }

        return new InstalledRoomLevelStreams(levels, RoomVisualLayoutSourceDefinitions.All, RoomDoorBlockFiles.Load(directory), RoomDoorBlockFiles.RetailUses);
    }

    /// <summary>Encodes a catalogue-read level as its file's bytes.</summary>
    private static byte[] Encode(RoomLevelId name, InstalledRoomLevel level)
    {
        using var stream = new MemoryStream();
        using (var writer = new BinaryWriter(stream))
        {
            // The header order must match Decode: width, height, past-block count, past-grid space
            // blocks, each four little-endian bytes.
            writer.Write((int)level.Size.X);
            writer.Write((int)level.Size.Y);
            writer.Write(level.PastGrid.Blocks.Length);
            writer.Write(level.PastGrid.SpaceBlocks);
            // Each block's behaviour follows its terrain because the behaviour's length depends on
            // the collision kind just written: a reaction takes one byte, a slope two, an
            // extension one signed byte and none zero. Decode reads the terrain first for the same
            // reason. Behaviors is indexed in step with Foreground.
            for (var index = 0; index < level.Foreground.Length; index++)
            {
                WriteTerrain(writer, level.Foreground[index]);
                WriteBehavior(writer, level.Foreground[index].Collision, level.Behaviors[index], name, index);
            }
            // Decode reads width×height appearances, so the background must hold one per
            // foreground block.
            foreach (var appearance in level.Background) WriteAppearance(writer, appearance);
            // Past blocks carry terrain only, with no behaviour.
            foreach (var block in level.PastGrid.Blocks) WriteTerrain(writer, block);
        }
        // Disposing the writer flushes it and closes the memory stream. ToArray still works on a
        // closed MemoryStream, so the bytes are taken after the block.
        return stream.ToArray();
    }

    /// <summary>
    /// Writes a block's behaviour the way its kind's reading gives it, failing when the behaviour is not that reading whole.
    /// </summary>
    private static void WriteBehavior(
        BinaryWriter writer,
        RoomCollisionType kind,
        RoomBlockBehavior behavior,
        RoomLevelId level,
        int index)
    {
        RoomBlockBehavior expected;
        switch (RoomCollisionTypes.Of(kind).Behavior)
        {
            case RoomCollisionBehaviorKind.Reaction:
                var family = BlockReactionFamilies.Of(kind)
                    ?? throw new InvalidOperationException($"Collision kind {kind} reads no reaction.");
                var reaction = behavior.ReactionIn(family)
                    ?? throw new InvalidDataException($"Room level {level} block {index} is {kind} with behaviour {behavior}, which gives its kind no reaction.");
                // The reaction code is its position in the family's defined list. IndexOf throws
                // when the reaction is missing, and the checked cast throws when the position
                // exceeds 255.
                writer.Write(checked((byte)IndexOf(BlockReactionFamilies.Reactions(family), reaction)));
                expected = reaction.Behavior;
                break;
            case RoomCollisionBehaviorKind.Slope:
                writer.Write(checked((byte)IndexOf(SlopeShapes, behavior.Slope!.Shape)));
                writer.Write(checked((byte)MirroringCodes.IndexOf(behavior.Slope.Mirroring)));
                expected = RoomBlockBehavior.Sloping(behavior.Slope);
                break;
            case RoomCollisionBehaviorKind.Extension:
                // The offset must fit in -128..127 or the checked cast throws.
                writer.Write(checked((sbyte)behavior.ExtensionOffset));
                expected = RoomBlockBehavior.Extending(behavior.ExtensionOffset);
                break;
            case RoomCollisionBehaviorKind.None:
                expected = RoomBlockBehavior.None;
                break;
            default:
                throw new InvalidOperationException($"Undefined behaviour reading for collision kind {kind}.");
        }
        // The behaviour is rebuilt from only what was written, so if the original carries anything
        // more, writing fails here rather than the extra being lost when the file is read.
        if (expected != behavior)
            throw new InvalidDataException($"Room level {level} block {index} is {kind} with behaviour {behavior}, which its kind's reading does not hold whole.");
    }

    /// <summary>
    /// Reads back the behaviour <see cref="WriteBehavior"/> wrote for a block of that kind.
    /// </summary>
    private static RoomBlockBehavior ReadBehavior(
        BinaryReader reader,
        RoomCollisionType kind,
        Dictionary<BlockReactionFamily, BlockReaction[]> reactions,
        SlopeShape[] shapes)
    {
        switch (RoomCollisionTypes.Of(kind).Behavior)
        {
            case RoomCollisionBehaviorKind.Reaction:
                var family = BlockReactionFamilies.Of(kind)
                    ?? throw new InvalidOperationException($"Collision kind {kind} reads no reaction.");
                // Every family is present because ReadReactions fails unless the document names
                // them all.
                var familyReactions = reactions[family];
                var code = reader.ReadByte();
                // Codes are checked against the document's list here, since an
                // IndexOutOfRangeException would not be rewrapped by Decode.
                if (code >= familyReactions.Length) throw new InvalidDataException($"Reaction code {code} is not one of the {familyReactions.Length} reactions the {kind} family names.");
                return familyReactions[code].Behavior;
            case RoomCollisionBehaviorKind.Slope:
                var shapeCode = reader.ReadByte();
                if (shapeCode >= shapes.Length) throw new InvalidDataException($"Slope shape code {shapeCode} is not one of the {shapes.Length} shapes the document names.");
                var mirroringCode = reader.ReadByte();
                if (mirroringCode >= MirroringCodes.Length) throw new InvalidDataException($"Mirroring code {mirroringCode} is not one of the {MirroringCodes.Length} codes.");
                return RoomBlockBehavior.Sloping(new SlopeGeometry(shapes[shapeCode], MirroringCodes[mirroringCode]));
            case RoomCollisionBehaviorKind.Extension:
                return RoomBlockBehavior.Extending(reader.ReadSByte());
            case RoomCollisionBehaviorKind.None:
                return RoomBlockBehavior.None;
            default:
                throw new InvalidOperationException($"Undefined behaviour reading for collision kind {kind}.");
        }
    }

    private static void WriteTerrain(BinaryWriter writer, RoomTerrainBlock block)
    {
        // IndexOf gives -1 for a kind not in the list, and the checked cast turns that, or an
        // index above 255, into an OverflowException.
        writer.Write(checked((byte)CollisionKinds.IndexOf(block.Collision)));
        WriteAppearance(writer, block.Appearance);
    }

    internal static void WriteAppearance(BinaryWriter writer, RoomBlockAppearance appearance)
    {
        // OutsideRoom has no on-disk code; only Block and Nothing do.
        if (appearance.Shows == RoomBlockShown.BeyondRoom) throw new InvalidDataException("An installed level holds no terrain beyond the room: the game fills that space itself.");
        // Any shown value other than Block is written as Nothing, OutsideRoom having been refused
        // above.
        writer.Write(ShownCodes[appearance.Shows == RoomBlockShown.Block ? Shown.Block : Shown.Nothing]);
        // Example: a shown block 5 with Horizontal mirroring is 00 05 00 01, four bytes. An empty
        // cell is two bytes, its shown code and its mirroring.
        if (appearance.Shows == RoomBlockShown.Block) writer.Write(checked((ushort)appearance.Block));
        writer.Write(checked((byte)MirroringCodes.IndexOf(appearance.Mirroring)));
    }

    /// <summary>Decodes one level file, failing when its body is short, long, or unknown.</summary>
    private static InstalledRoomLevel Decode(byte[] file, RoomCollisionType[] kinds, Dictionary<BlockReactionFamily, BlockReaction[]> reactions, SlopeShape[] shapes, string path)
    {
        try
        {
            using var reader = new BinaryReader(new MemoryStream(file, writable: false));
            var width = reader.ReadInt32();
            var height = reader.ReadInt32();
            var pastBlocks = reader.ReadInt32();
            var spaceBlocks = reader.ReadInt32();
            // The checked context makes a negative or above-65535 width or height throw
            // OverflowException instead of wrapping.
            var size = checked(new Extent16<RoomBlocks>((ushort)width, (ushort)height));
            var area = size.Area;
            // The builders are sized to the exact count because MoveToImmutable throws unless
            // exactly that many items were added.
            var blocks = ImmutableArray.CreateBuilder<RoomTerrainBlock>(area);
            var behaviors = ImmutableArray.CreateBuilder<RoomBlockBehavior>(area);
            for (var index = 0; index < area; index++)
            {
                var block = ReadTerrain(reader, kinds);
                blocks.Add(block);
                behaviors.Add(ReadBehavior(reader, block.Collision, reactions, shapes));
            }
            var appearances = ImmutableArray.CreateBuilder<RoomBlockAppearance>(area);
            for (var index = 0; index < area; index++) appearances.Add(ReadAppearance(reader));
            // A negative past-block count makes CreateBuilder throw ArgumentOutOfRangeException,
            // which the catch below reports as malformed.
            var past = ImmutableArray.CreateBuilder<RoomTerrainBlock>(pastBlocks);
            for (var index = 0; index < pastBlocks; index++) past.Add(ReadTerrain(reader, kinds));
            // Every byte must be consumed. Extra bytes mean the header or codes disagree with the
            // body.
            if (reader.BaseStream.Position != file.Length) throw new InvalidDataException($"Room-level file {path} has trailing bytes.");
            return new InstalledRoomLevel(size, blocks.MoveToImmutable(), behaviors.MoveToImmutable(), appearances.MoveToImmutable(), new LevelDataPastGrid<RoomTerrainBlock>(past.MoveToImmutable(), spaceBlocks));
        }
        catch (Exception error) when (error is EndOfStreamException or OverflowException or ArgumentException)
        {
            // EndOfStreamException means the file is short, and OverflowException means a width or
            // height outside 0..65535. ArgumentException covers a negative past-block count
            // refused by CreateBuilder. All of them surface as malformed data naming the file.
            throw new InvalidDataException($"Room-level file {path} is malformed: {error.Message}", error);
        }
    }

    private static RoomTerrainBlock ReadTerrain(BinaryReader reader, RoomCollisionType[] kinds)
    {
        var kindCode = reader.ReadByte();
        if (kindCode >= kinds.Length) throw new InvalidDataException($"Collision kind {kindCode} is not among the {kinds.Length} kinds the collision-kind document names.");
        return new RoomTerrainBlock(ReadAppearance(reader), kinds[kindCode]);
    }

    internal static RoomBlockAppearance ReadAppearance(BinaryReader reader)
    {
        var code = reader.ReadByte();
        // This reverses ShownCodes. An unknown code gives null and fails, and SingleOrDefault
        // relies on the codes being distinct.
        var shown = ShownCodes.Where(entry => entry.Value == code).Select(entry => (Shown?)entry.Key).SingleOrDefault()
            ?? throw new InvalidDataException($"Appearance code {code} names neither a block nor nothing.");
        var appearance = shown switch
        {
            Shown.Block => RoomBlockAppearance.Of(reader.ReadUInt16(), BlockMirroring.None),
            Shown.Nothing => RoomBlockAppearance.Nothing,
            _ => throw new InvalidDataException($"Appearance code {code} names neither a block nor nothing.")
        };
        var mirroringCode = reader.ReadByte();
        if (mirroringCode >= MirroringCodes.Length) throw new InvalidDataException($"Mirroring code {mirroringCode} is not one of the {MirroringCodes.Length} codes.");
        return appearance.WithMirroring(MirroringCodes[mirroringCode]);
    }

    /// <summary>Reads the file's collision-kind names in their written order, failing unless they are exactly the names the catalogue defines.</summary>
    private static RoomCollisionType[] ReadKinds(string[] names, string kindsPath)
    {
        if (names is null || names.Length != CollisionKinds.Length)
            throw new InvalidDataException($"Room-level collision kinds {kindsPath} do not name the {CollisionKinds.Length} collision kinds.");
        var kinds = new RoomCollisionType[names.Length];
        for (var index = 0; index < names.Length; index++)
        {
            if (!RoomCollisionTypeKeys.Installed.TryParse(names[index], out kinds[index]))
                throw new InvalidDataException($"Room-level collision kinds {kindsPath} name unknown collision kind '{names[index]}'.");
        }
        // The count already equals the defined count, so refusing repeats means every defined kind
        // appears exactly once.
        if (kinds.Distinct().Count() != kinds.Length) throw new InvalidDataException($"Room-level collision kinds {kindsPath} repeat a collision kind.");
        return kinds;
    }

    /// <summary>Reads the file's reaction names per family in their written order, failing unless each family names exactly its own reactions.</summary>
    private static Dictionary<BlockReactionFamily, BlockReaction[]> ReadReactions(Dictionary<string, string[]> names, string kindsPath)
    {
        // An equal count plus a lookup for every family means no extra or missing family keys are
        // accepted.
        if (names is null || names.Count != Families.Length)
            throw new InvalidDataException($"Room-level collision kinds {kindsPath} do not name the reactions of the {Families.Length} reaction families.");
        var reactions = new Dictionary<BlockReactionFamily, BlockReaction[]>(Families.Length);
        foreach (var family in Families)
        {
            var defined = BlockReactionFamilies.Reactions(family);
            if (!names.TryGetValue(BlockReactionFamilyKeys.Installed.Of(family), out var familyNames) || familyNames is null || familyNames.Length != defined.Count)
                throw new InvalidDataException($"Room-level collision kinds {kindsPath} do not name the {defined.Count} {family} reactions.");
            var values = new BlockReaction[familyNames.Length];
            for (var index = 0; index < familyNames.Length; index++)
                values[index] = defined.FirstOrDefault(reaction => string.Equals(reaction.Key, familyNames[index], StringComparison.Ordinal))
                    ?? throw new InvalidDataException($"Room-level collision kinds {kindsPath} name unknown {family} reaction '{familyNames[index]}'.");
            if (values.Distinct().Count() != values.Length) throw new InvalidDataException($"Room-level collision kinds {kindsPath} repeat a {family} reaction.");
            reactions.Add(family, values);
        }
        return reactions;
    }

    /// <summary>Reads the file's slope shape names in their written order, failing on a name the document does not define.</summary>
    private static SlopeShape[] ReadSlopeShapes(string[] names, string kindsPath)
    {
        if (names is null || names.Length != SlopeShapes.Count)
            throw new InvalidDataException($"Room-level collision kinds {kindsPath} do not name the {SlopeShapes.Count} slope shapes.");
        var shapes = new SlopeShape[names.Length];
        for (var index = 0; index < names.Length; index++)
            shapes[index] = SlopeShapes.FirstOrDefault(shape => string.Equals(shape.Name, names[index], StringComparison.Ordinal))
                ?? throw new InvalidDataException($"Room-level collision kinds {kindsPath} name unknown slope shape '{names[index]}'.");
        if (shapes.Distinct().Count() != shapes.Length) throw new InvalidDataException($"Room-level collision kinds {kindsPath} repeat a slope shape.");
        return shapes;
    }

    /// <summary>
    /// A linear search by Equals that returns the first match's position.
    /// </summary>
    private static int IndexOf<T>(IReadOnlyList<T> items, T item)
    {
        for (var index = 0; index < items.Count; index++)
            if (items[index]!.Equals(item)) return index;
        throw new InvalidOperationException($"{item} is not among the {items.Count} the level files name.");
    }

    /// <summary>The collision-kind document: its version, the collision-kind names, each family's reaction names, and the slope shape names.</summary>
    internal sealed record CollisionKindDocument(
        int Version,
        string[] CollisionKinds,
        Dictionary<string, string[]> Reactions,
        string[] SlopeShapes);
}
