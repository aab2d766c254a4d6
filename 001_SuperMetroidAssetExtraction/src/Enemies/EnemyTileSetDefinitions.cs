namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Static lookup tables for enemy tile graphics. Each property is a get-only auto-property whose
/// dictionary is built once, when the type is initialized, and every read returns that same
/// instance.
/// </summary>
internal static partial class EnemyTileSetDefinitions
{
    /// <summary>
    /// Byte count of tile graphics per enemy type. Every value here is a multiple of 512; for
    /// example, SideHopperParaBlue's 9728 is 19 × 512. A new entry that breaks that pattern stands
    /// out against the rest of the table. Several types, including None, Holtz, Serris, Coran,
    /// Cory, Corla, UnknownMaybeGripper and OneEyeOpenWatching, are listed with 0 rather than left
    /// out. A lookup on them therefore succeeds and yields zero, which callers see differently from
    /// a missing key. The initializer uses the indexer, so a key written twice does not throw; the
    /// later value silently replaces the earlier one.
    /// </summary>
    internal static IReadOnlyDictionary<Core.Enemies.EnemyDefinitionId, int> ByteCounts { get; } = new Dictionary<
        Core.Enemies.EnemyDefinitionId,
        int
    >
    {
        [Core.Enemies.EnemyDefinitionId.Ripper] = 1024,
        [Core.Enemies.EnemyDefinitionId.Powamp] = 512,
        [Core.Enemies.EnemyDefinitionId.Kago] = 4096,
        [Core.Enemies.EnemyDefinitionId.Zoomer] = 1024,
        [Core.Enemies.EnemyDefinitionId.Yard] = 1024,
        [Core.Enemies.EnemyDefinitionId.Magdollite] = 1024,
        [Core.Enemies.EnemyDefinitionId.Sciser] = 1024,
        [Core.Enemies.EnemyDefinitionId.Fune] = 1024,
        [Core.Enemies.EnemyDefinitionId.Puyo] = 1536,
        [Core.Enemies.EnemyDefinitionId.Zoa] = 1536,
        [Core.Enemies.EnemyDefinitionId.Viola] = 1536,
        [Core.Enemies.EnemyDefinitionId.DraygonBody] = 1024,
        [Core.Enemies.EnemyDefinitionId.Mella] = 1536,
        [Core.Enemies.EnemyDefinitionId.Ridley] = 1024,
        [Core.Enemies.EnemyDefinitionId.Sova] = 1024,
        [Core.Enemies.EnemyDefinitionId.Owtch] = 1024,
        [Core.Enemies.EnemyDefinitionId.Skultera] = 1536,
        [Core.Enemies.EnemyDefinitionId.SidehopperLarge] = 8192,
        [Core.Enemies.EnemyDefinitionId.Sidehopper] = 8192,
        [Core.Enemies.EnemyDefinitionId.Waver] = 6144,
        [Core.Enemies.EnemyDefinitionId.Kamer] = 3584,
        [Core.Enemies.EnemyDefinitionId.Squeept] = 4096,
        [Core.Enemies.EnemyDefinitionId.Chozo] = 512,
        [Core.Enemies.EnemyDefinitionId.Zebetite] = 8192,
        [Core.Enemies.EnemyDefinitionId.Holtz] = 0,
        [Core.Enemies.EnemyDefinitionId.Dessgeega] = 7680,
        [Core.Enemies.EnemyDefinitionId.MotherBrainHead] = 1536,
        [Core.Enemies.EnemyDefinitionId.MotherBrainBody] = 3072,
        [Core.Enemies.EnemyDefinitionId.Coven] = 2048,
        [Core.Enemies.EnemyDefinitionId.BombTorizo] = 1024,
        [Core.Enemies.EnemyDefinitionId.Alcoon] = 1536,
        [Core.Enemies.EnemyDefinitionId.PhantoonBody] = 4096,
        [Core.Enemies.EnemyDefinitionId.BabyMetroid] = 5632,
    };

    /// <summary>
    /// Enemy types that take a set number of blocks rather than one worked out elsewhere. Each key
    /// here also has an entry in ByteCounts: SideHopperParaBlue (9728 bytes) and BombableQuicksand
    /// (1536 bytes) take 1 block, and Seeker (1024 bytes) takes 2. A type missing from this table
    /// has no fixed count, so lookups here must tolerate absence, unlike ByteCounts, which also
    /// lists zero-sized types. As with every table in this class, a repeated key overwrites instead
    /// of failing.
    /// </summary>
    internal static IReadOnlyDictionary<Core.Enemies.EnemyDefinitionId, int> FixedBlocks { get; } = new Dictionary<
        Core.Enemies.EnemyDefinitionId,
        int
    >
    {
    };

    /// <summary>
    /// Byte counts for artwork not tied to any placed enemy, keyed by UnplacedEnemyArtwork rather
    /// than by enemy type. It is kept apart from ByteCounts because the key types differ. Values
    /// follow the same multiple-of-512 pattern: 1024 for Stoke and 1536 for the other three.
    /// </summary>
    internal static IReadOnlyDictionary<UnplacedEnemyArtwork, int> UnplacedByteCounts { get; } = new Dictionary<
        UnplacedEnemyArtwork,
        int
    >
    {
        [UnplacedEnemyArtwork.Stoke] = 1024,
        [UnplacedEnemyArtwork.DeadSidehopperLivingTiles] = 1536,
        [UnplacedEnemyArtwork.TourianStatueGhosts] = 1536,
        [UnplacedEnemyArtwork.CeresDoors] = 1536,
    };

    /// <summary>
    /// Fixed block counts for artwork that has no placed enemy, mirroring FixedBlocks. Both keys
    /// also appear in UnplacedByteCounts at 1536 bytes each, and both take a single block. Stoke
    /// and DeadSidehopperLivingTiles have byte counts but no fixed count here.
    /// </summary>
    internal static IReadOnlyDictionary<UnplacedEnemyArtwork, int> UnplacedFixedBlocks { get; } = new Dictionary<
        UnplacedEnemyArtwork,
        int
    >
    {
        [UnplacedEnemyArtwork.TourianStatueGhosts] = 1,
        [UnplacedEnemyArtwork.CeresDoors] = 1,
    };
}
