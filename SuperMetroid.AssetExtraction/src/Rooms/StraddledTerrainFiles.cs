/*
 * Converts the straddled-terrain table between the game's level-word codec and a JSON file. Decode
 * runs through every 16-bit level word, splits each one into a stored first half (the tail, which
 * depends only on block number) and a second half (the lead). It groups blocks into tail classes
 * and lead classes and records, for each lead class and tail class, what terrain the recombined
 * word decodes to. Extract serializes that document. Load and Read check a document and rebuild a
 * StraddledTerrain from it, adding collectible blocks last by borrowing the lead and tail of the
 * plain block each one names.
 */
using System.Globalization;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Reads and writes the straddled terrain the game makes, as "straddled-terrain.json".</summary>
public static partial class StraddledTerrainFiles
{
    /// <summary>Every block set holds this many blocks.</summary>
    private const int BlockCount = 1024;

    /// <summary>The mirroring block words are written grouped by, in the order a set writes them.</summary>
    private static readonly WrittenOrder<BlockMirroring> Mirrorings = new(Ensure.EveryMemberOnce(BlockMirroringKeys.ListedOrder, nameof(BlockMirroringKeys.ListedOrder)));

    /// <summary>The collision kinds block words are written grouped by, in the order a set writes them.</summary>
    private static readonly WrittenOrder<RoomCollisionType> Kinds = new(Ensure.EveryMemberOnce(RoomCollisionTypeKeys.ListedOrder, nameof(RoomCollisionTypeKeys.ListedOrder)));

    /// <summary>
    /// Static initializers run in textual order, so this must stay below Mirrorings and Kinds.
    /// ToDictionary throws if two members share a key name, which fails the type initializer.
    /// Ordinal comparison means names in the file must match case exactly.
    /// </summary>
    private static readonly Dictionary<string, BlockMirroring> MirroringsByName = Mirrorings.ToDictionary(mirroring => BlockMirroringKeys.Installed.Of(mirroring), StringComparer.Ordinal);

    private static readonly Dictionary<string, RoomCollisionType> KindsByName = Kinds.ToDictionary(kind => RoomCollisionTypeKeys.Installed.Of(kind), StringComparer.Ordinal);

    /// <summary>
    /// Built over every enum value, so each Pair needs its own distinct key name for the class to
    /// load.
    /// </summary>
    private static readonly Dictionary<string, CollectibleBlockPairs.Pair> PairsByName = Enum.GetValues<CollectibleBlockPairs.Pair>()
        .ToDictionary(pair => CollectibleBlockPairKeys.Installed.Of(pair), StringComparer.Ordinal);

    private static readonly Dictionary<string, CollectibleLook> LooksByName = Enum.GetValues<CollectibleLook>()
        .ToDictionary(look => CollectibleLookKeys.Installed.Of(look), StringComparer.Ordinal);

    /// <summary>
    /// Writes the decoded straddled terrain into <paramref name="directory"/>.
    /// </summary>
    public static void Extract(string directory)
    {
        // Null, empty or whitespace-only paths throw before anything is created.
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        // Creating a directory that already exists is a no-op, so repeated extraction just
        // overwrites the file.
        Directory.CreateDirectory(directory);

        // Decode does the full 65,536-word scan and throws if the codec breaks one of its
        // assumptions, so nothing is written in that case.
        byte[] text = JsonSerializer.SerializeToUtf8Bytes(Decode(), AssetExtractionJson.Info(StraddledTerrainFormat.JsonOptions));
        File.WriteAllBytes(Path.Combine(directory, "straddled-terrain.json"), text);
    }

    /// <summary>
    /// Reads the straddled terrain the game makes from the file in <paramref name="directory"/>.
    /// </summary>
    public static StraddledTerrain<RoomTerrainBlock> Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = Path.Combine(directory, "straddled-terrain.json");
        byte[] text = File.ReadAllBytes(path);
        // The path is passed as a label for error messages. The stream is read-only over the bytes
        // already read.
        StraddledTerrainDocument document = JsonAssetDocument.Read<StraddledTerrainDocument>(
            new MemoryStream(text, writable: false),
            StraddledTerrainFormat.JsonOptions,
            $"Straddled terrain {path}");
        // Read does all the checking, so a file that parses as JSON can still be rejected here.
        return Read(document);
    }

    /// <summary>
    /// Decodes every word the game's level data can square, grouped into the classes the file divides it into.
    /// </summary>
    internal static StraddledTerrainDocument Decode()
    {
        // The lead of every terrain the level data can square.
        Dictionary<RoomTerrainBlock, int> leadOf = new();

        // The tail of every block number some word squares against.
        Dictionary<int, int> storedTail = new();

        // The counter is an int because a ushort counter wraps from 65535 to 0 and the loop would
        // never end.
        for (int word = 0; word <= ushort.MaxValue; word++)
        {
            RoomTerrainBlock terrain = RoomLevelWordCodec.Decode((ushort)word);
            // The decode must be one-to-one. A second word with the same terrain makes TryAdd
            // return false.
            if (!leadOf.TryAdd(terrain, RoomLevelWordCodec.SecondStoredHalf((ushort)word)))
            {
                throw new InvalidOperationException($"Two level words decode to {terrain}.");
            }

            // A block's tail must be a function of its block number alone. The first word seen for
            // a block sets it, and any later word with a different first half throws.
            int block = RoomLevelWordCodec.BlockNumberOf(terrain.Appearance);
            int tail = RoomLevelWordCodec.FirstStoredHalf((ushort)word);
            if (storedTail.TryGetValue(block, out int known) && known != tail)
            {
                throw new InvalidOperationException($"The start of block {block} depends on more than its number.");
            }

            storedTail[block] = tail;
        }

        // With 65,536 distinct terrains, this checks that every kind, mirroring and block-number
        // combination was reached and that all 1,024 block numbers got a tail.
        if (leadOf.Count != Kinds.Count * Mirrorings.Count * BlockCount || storedTail.Count != BlockCount)
        {
            throw new InvalidOperationException("A terrain block is stored as no level word.");
        }

        // The tail of every block number.
        int[] tailOf = Enumerable.Range(0, BlockCount).Select(block => storedTail[block]).ToArray();

        // The blocks grouped by their tail.
        int[][] tails = Enumerable.Range(0, BlockCount)
            .GroupBy(block => tailOf[block])
            .Select(blocks => blocks.Order().ToArray())
            .OrderBy(blocks => blocks[0])
            .ToArray();

        // The terrains are sorted by kind, mirroring and block number before grouping. GroupBy
        // keeps first-seen order, so lead classes come out in that order.
        var leads = new List<StraddledTerrainDocument.Lead>();
        foreach (IGrouping<int, RoomTerrainBlock> leadClass in leadOf.Keys
            .OrderBy(terrain => Kinds.PlaceOf(terrain.Collision))
            .ThenBy(terrain => Mirrorings.PlaceOf(terrain.Appearance.Mirroring))
            .ThenBy(terrain => RoomLevelWordCodec.BlockNumberOf(terrain.Appearance))
            .GroupBy(terrain => leadOf[terrain]))
        {
            RoomTerrainBlock first = leadClass.First();
            // A Lead entry stores a single collision and mirroring, so a lead value shared across
            // kinds or mirrorings cannot be written and is rejected.
            if (leadClass.Any(terrain => terrain.Collision != first.Collision || terrain.Appearance.Mirroring != first.Appearance.Mirroring))
            {
                throw new InvalidOperationException($"Blocks of more than one collision kind or mirroring share the lead of {first}.");
            }

            // Any block of a tail class can stand for the whole class, since all of them share one
            // tail value. The first block's tail is recombined with this class's lead, and the
            // resulting word is decoded.
            leads.Add(new StraddledTerrainDocument.Lead(
                RoomCollisionTypeKeys.Installed.Of(first.Collision),
                BlockMirroringKeys.Installed.Of(first.Appearance.Mirroring),
                Runs(leadClass.Select(terrain => RoomLevelWordCodec.BlockNumberOf(terrain.Appearance))),
                tails.ToDictionary(
                    blocks => TailName(blocks[0]),
                    blocks => Outcome(RoomLevelWordCodec.Decode(RoomLevelWordCodec.OfStoredHalves(leadClass.Key, tailOf[blocks[0]]))),
                    StringComparer.Ordinal)));
        }

        var tailEntries = new List<StraddledTerrainDocument.Tail>();
        // Tail classes are ordered by their smallest block. For example, if blocks 0, 1 and 5
        // share one tail and 2, 3 and 4 share another, they are written as from-block-0 then
        // from-block-2.
        tailEntries.AddRange(tails.Select(blocks => new StraddledTerrainDocument.Tail(TailName(blocks[0]), Runs(blocks))));
        // Version 5 is the only version Read accepts.
        return new StraddledTerrainDocument(Version: 5, tailEntries, leads, [.. CollectiblePairBlock.All.Select(block => new StraddledTerrainDocument.CollectibleBlock(
            CollectibleBlockPairKeys.Installed.Of(block.Pair),
            CollectibleLookKeys.Installed.Of(block.Look),
            CollectiblePairBlockNumbers.Of(block)))]);
    }

    /// <summary>
    /// Turns a decoded straddled-terrain document back into the source.
    /// </summary>
    internal static StraddledTerrain<RoomTerrainBlock> Read(StraddledTerrainDocument document)
    {
        Ensure.NotNull(document);
        // Any other version is rejected before any content is looked at.
        if (document.Version != 5)
        {
            throw new InvalidDataException("Straddled-terrain file has an unsupported version.");
        }

        var tailsByName = new Dictionary<string, StraddledTerrainTail>(StringComparer.Ordinal);
        // Maps each block number to the tail class that lists it, which catches overlaps between
        // classes.
        var claimedBy = new Dictionary<int, StraddledTerrainTail>();
        foreach (StraddledTerrainDocument.Tail entry in document.Tails)
        {
            var tail = new StraddledTerrainTail(entry.Name);
            if (!tailsByName.TryAdd(tail.Name, tail))
            {
                throw new InvalidDataException($"Straddled-terrain file names two tail classes {tail.Name}.");
            }

            foreach (int block in Blocks(entry.Blocks, $"tail class {tail.Name}"))
            {
                // Blocks only yields numbers from 0 to 1023, so filling this dictionary is how
                // overlaps and gaps are found.
                if (!claimedBy.TryAdd(block, tail))
                {
                    throw new InvalidDataException($"Straddled-terrain block {block} lies in two tail classes.");
                }
            }
        }

        // Every key is in range and no number repeats, so a count of 1,024 means every block
        // number is covered.
        if (claimedBy.Count != BlockCount)
        {
            throw new InvalidDataException("Straddled-terrain tail classes must hold every block number.");
        }

        // The tail of every block number.
        StraddledTerrainTail[] tailOf = Enumerable.Range(0, BlockCount).Select(block => claimedBy[block]).ToArray();

        // The leads and tails dictionaries are keyed by terrain and are handed to StraddledTerrain
        // together.
        var leads = new Dictionary<RoomTerrainBlock, StraddledTerrainLead<RoomTerrainBlock>>();
        var tails = new Dictionary<RoomTerrainBlock, StraddledTerrainTail>();
        foreach (StraddledTerrainDocument.Lead entry in document.Leads)
        {
            RoomCollisionType collision = Named(KindsByName, entry.Collision);
            BlockMirroring mirroring = Named(MirroringsByName, entry.Mirroring);

            IReadOnlyDictionary<string, StraddledTerrainDocument.Outcome> straddles = entry.Straddles;
            // Equal counts plus every known name being present means the straddle names are
            // exactly the tail class names.
            if (straddles.Count != tailsByName.Count || tailsByName.Keys.Any(name => !straddles.ContainsKey(name)))
            {
                throw new InvalidDataException($"Straddled-terrain lead class of {entry.Collision} {entry.Mirroring} blocks must make terrain with exactly each tail class.");
            }

            // One lead object is built per entry and shared by every block that entry lists.
            var lead = new StraddledTerrainLead<RoomTerrainBlock>(
                tailsByName.ToDictionary(pair => pair.Value, pair => Terrain(straddles[pair.Key])));

            foreach (int number in Blocks(entry.Blocks, $"lead class of {entry.Collision} {entry.Mirroring} blocks"))
            {
                var appearance = new RoomTerrainBlock(RoomLevelWordCodec.AppearanceOf(number, mirroring), collision);
                // A terrain listed by two entries, or twice within one entry, is rejected here.
                if (!leads.TryAdd(appearance, lead))
                {
                    throw new InvalidDataException($"Straddled-terrain block {appearance} lies in two lead classes.");
                }

                // This Add cannot collide, because TryAdd just succeeded for the same key.
                tails.Add(appearance, tailOf[number]);
            }
        }

        // Duplicates were already refused, so this count shows every plain terrain has a lead.
        if (leads.Count != Kinds.Count * Mirrorings.Count * BlockCount)
        {
            throw new InvalidDataException("Straddled-terrain lead classes must hold every block of every mirroring and collision kind.");
        }

        // This has to run after the plain blocks are filled in, because each collectible looks up
        // the lead of a plain terrain.
        AddCollectibleBlocks(document.CollectibleBlocks, tailOf, leads, tails);
        try
        {
            // Argument errors from the constructor are rethrown as data errors, so callers see one
            // exception type for a bad file.
            return new StraddledTerrain<RoomTerrainBlock>(leads, tails);
        }
        catch (ArgumentException ex)
        {
            throw new InvalidDataException($"Straddled-terrain file is incomplete: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Adds the straddle of every collectible block, which straddles as the block number its entry names.
    /// </summary>
    private static void AddCollectibleBlocks(IReadOnlyList<StraddledTerrainDocument.CollectibleBlock> entries, StraddledTerrainTail[] tailOf, Dictionary<RoomTerrainBlock, StraddledTerrainLead<RoomTerrainBlock>> leads, Dictionary<RoomTerrainBlock, StraddledTerrainTail> tails)
    {
        // Keeps track of which collectible blocks have been named, so duplicates are caught and
        // the final count can be checked.
        var named = new HashSet<CollectiblePairBlock>();
        foreach (StraddledTerrainDocument.CollectibleBlock entry in entries)
        {
            var block = new CollectiblePairBlock(Named(PairsByName, entry.Pair), Named(LooksByName, entry.Look));
            if (!named.Add(block))
            {
                throw new InvalidDataException($"Straddled-terrain file names the {block} twice.");
            }

            // The range check comes before any lookup, so plain terrain built from StraddlesAs
            // exists for every kind and mirroring.
            int straddles = entry.StraddlesAs;
            if (straddles is < 0 or >= BlockCount)
            {
                throw new InvalidDataException($"Straddled-terrain file has the {block} straddle as block {entry.StraddlesAs}, which no block set holds.");
            }

            // Each collectible block gets one lead and one tail for every collision kind and
            // mirroring, the same as a plain block.
            foreach (RoomCollisionType kind in Kinds)
            {
                foreach (BlockMirroring mirroring in Mirrorings)
                {
                    // The collectible block takes the lead and tail of the plain block it straddles as.
                    var plain = new RoomTerrainBlock(RoomLevelWordCodec.AppearanceOf(entry.StraddlesAs, mirroring), kind);
                    // The collectible keeps its own picture but takes the mirroring of the loop.
                    var collectible = new RoomTerrainBlock(RoomBlockAppearance.Of(block).WithMirroring(mirroring), kind);
                    // leads[plain] is found because Read has already confirmed that every plain
                    // terrain has a lead.
                    leads.Add(collectible, leads[plain]);
                    tails.Add(collectible, tailOf[entry.StraddlesAs]);
                }
            }
        }

        // Duplicates were refused, so this compares the number of distinct named blocks with the
        // length of CollectiblePairBlock.All.
        if (named.Count != CollectiblePairBlock.All.Length)
        {
            throw new InvalidDataException("Straddled-terrain file must name every block a collectible that shows its own picture writes.");
        }
    }

    /// <summary>The name of the tail class of the blocks that begin with <paramref name="firstBlock"/>.</summary>
    private static string TailName(int firstBlock) => string.Create(CultureInfo.InvariantCulture, $"from-block-{firstBlock}");

    /// <summary>
    /// The runs the ascending <paramref name="blocks"/> break into.
    /// </summary>
    private static StraddledTerrainDocument.BlockRun[] Runs(IEnumerable<int> blocks)
    {
        // Sorts the numbers and merges consecutive ones into a run. For example, 3, 4, 5, 9
        // becomes (3–5) and (9–9).
        var runs = new List<StraddledTerrainDocument.BlockRun>();
        foreach (int block in blocks.Order())
        {
            if (runs.Count > 0 && runs[^1].Last + 1 == block)
            {
                // The record is replaced with a copy that has a longer Last, because a list
                // element cannot be changed in place.
                runs[^1] = runs[^1] with { Last = block };
            }
            else
            {
                runs.Add(new StraddledTerrainDocument.BlockRun(block, block));
            }
        }

        return [.. runs];
    }

    /// <summary>
    /// The block numbers the runs of a roster with the name <paramref name="what"/> list, each once and upward.
    /// </summary>
    private static IEnumerable<int> Blocks(IReadOnlyList<StraddledTerrainDocument.BlockRun> runs, string what)
    {
        // An empty roster is an error, since every class must hold at least one block.
        if (runs.Count == 0)
        {
            throw new InvalidDataException($"Straddled-terrain {what} holds no blocks.");
        }

        foreach (StraddledTerrainDocument.BlockRun run in runs)
        {
            // A run is rejected if it starts below zero, ends before it starts, or reaches 1024 or
            // more. Overlaps between runs are not checked here, so callers catch repeats through
            // their dictionaries.
            if (run.First < 0 || run.Last < run.First || run.Last >= BlockCount)
            {
                throw new InvalidDataException($"Straddled-terrain {what} holds a run of blocks no block set holds.");
            }

            for (int block = run.First; block <= run.Last; block++)
            {
                // This is an iterator, so the checks above run only while the caller enumerates,
                // run by run.
                yield return block;
            }
        }
    }

    /// <summary>
    /// What <paramref name="terrain"/> is made into, named so a person can read it.
    /// </summary>
    private static StraddledTerrainDocument.Outcome Outcome(RoomTerrainBlock terrain)
        => new(
            RoomLevelWordCodec.BlockNumberOf(terrain.Appearance),
            BlockMirroringKeys.Installed.Of(terrain.Appearance.Mirroring),
            RoomCollisionTypeKeys.Installed.Of(terrain.Collision));

    /// <summary>
    /// The terrain <paramref name="outcome"/> names, which must be a block one of the sets holds.
    /// </summary>
    private static RoomTerrainBlock Terrain(StraddledTerrainDocument.Outcome outcome)
    {
        // The range check comes first, so AppearanceOf only ever gets a block number from 0 to
        // 1023.
        if (outcome.Block is < 0 or >= BlockCount)
        {
            throw new InvalidDataException($"Straddled-terrain outcome names block {outcome.Block}, which no block set holds.");
        }

        return new RoomTerrainBlock(RoomLevelWordCodec.AppearanceOf(outcome.Block, Named(MirroringsByName, outcome.Mirroring)), Named(KindsByName, outcome.Collision));
    }

    /// <summary>
    /// Converts a name from the file back into an enum value using the maps built from the
    /// installed keys.
    /// </summary>
    private static T Named<T>(Dictionary<string, T> byName, string name)
        where T : struct, Enum
    {
        // An unknown name throws InvalidDataException naming the enum type, so a misspelt key
        // reads as a bad file rather than a missing key.
        if (!byName.TryGetValue(name, out T value))
        {
            throw new InvalidDataException($"Straddled-terrain file names {typeof(T).Name} '{name}', which the game does not have.");
        }

        return value;
    }
}
