namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The file "straddled-terrain.json": the tail classes of the block numbers, the lead classes of
/// every collision kind and mirroring with what each makes against every tail class, and the block
/// every collectible's own picture straddles as.
/// </summary>
internal sealed partial record StraddledTerrainDocument(
    int Version,
    IReadOnlyList<StraddledTerrainDocument.Tail> Tails,
    IReadOnlyList<StraddledTerrainDocument.Lead> Leads,
    IReadOnlyList<StraddledTerrainDocument.CollectibleBlock> CollectibleBlocks)
{
    /// <summary>A tail class: the blocks whose starts are stored alike.</summary>
    internal sealed partial record Tail(string Name, IReadOnlyList<BlockRun> Blocks);

    /// <summary>A lead class of one collision kind and mirroring, and the terrain it makes with each tail class, by name.</summary>
    internal sealed partial record Lead(
        string Collision,
        string Mirroring,
        IReadOnlyList<BlockRun> Blocks,
        IReadOnlyDictionary<string, Outcome> Straddles);

    /// <summary>A collectible's own block, and the block number it straddles as.</summary>
    internal sealed partial record CollectibleBlock(string Pair, string Look, int StraddlesAs);

    /// <summary>The block numbers from <see cref="First"/> to <see cref="Last"/>, both included.</summary>
    internal sealed partial record BlockRun(int First, int Last);

    /// <summary>The terrain a straddle makes.</summary>
    internal sealed partial record Outcome(int Block, string Mirroring, string Collision);
}
