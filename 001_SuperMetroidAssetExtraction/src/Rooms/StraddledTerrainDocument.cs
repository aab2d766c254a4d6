namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The straddled-terrain file as written: its version, the tail classes, the lead classes with
/// what each makes against every tail class, and the collectible blocks with the block each
/// straddles as.
/// </summary>
internal sealed partial record StraddledTerrainDocument(
    int Version,
    IReadOnlyList<StraddledTerrainDocument.Tail> Tails,
    IReadOnlyList<StraddledTerrainDocument.Lead> Leads,
    IReadOnlyList<StraddledTerrainDocument.CollectibleBlock> CollectibleBlocks)
{
    /// <summary>A run of block numbers, from <paramref name="First"/> through <paramref name="Last"/>.</summary>
    internal sealed record BlockRun(int First, int Last);

    /// <summary>A tail class: the blocks whose start is stored alike.</summary>
    internal sealed record Tail(string Name, IReadOnlyList<BlockRun> Blocks);

    /// <summary>
    /// A lead class: blocks of one collision kind and mirroring that share a lead, and the terrain
    /// it makes against each tail class, keyed by the tail's name.
    /// </summary>
    internal sealed record Lead(
        string Collision,
        string Mirroring,
        IReadOnlyList<BlockRun> Blocks,
        IReadOnlyDictionary<string, Outcome> Straddles);

    /// <summary>What a lead and tail make: a block number, its mirroring and its collision kind.</summary>
    internal sealed record Outcome(int Block, string Mirroring, string Collision);

    /// <summary>A collectible's block, by pair and look, and the plain block it straddles as.</summary>
    internal sealed record CollectibleBlock(string Pair, string Look, int StraddlesAs);
}
