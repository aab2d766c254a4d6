namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core;

/// <summary>
/// Identifies where a room background's graphics or tilemap data is taken from.
/// </summary>
public abstract partial record LibraryBackgroundSource : IStateGraphNode
{
    /// <summary>
    /// Gets the readable source name used in diagnostics.
    /// </summary>
    public abstract string Name { get; }

    /// <summary>
    /// Records without fields compare equal by type alone, so a fresh new StagedTilemap() still
    /// equals this shared instance.
    /// </summary>
    public static LibraryBackgroundSource TilemapStaging { get; } = new StagedTilemap();
    public static LibraryBackgroundSource EnemyTilemapStaging { get; } = new StagedEnemyTilemap();
    public static LibraryBackgroundSource TourianStatueGhostCharacters { get; } = new StatueGhostCharacters();
    public static LibraryBackgroundSource HudCharacters { get; } = new HudCharacterSet();

    /// <summary>
    /// Each call allocates a new instance, but equality goes by Page, so Sky(3) equals Sky(3).
    /// </summary>
    public static LibraryBackgroundSource Sky(int page) => new SkyPage(page);

    /// <summary>
    /// Sealing stops each derived record from generating its own member-listing ToString, so every
    /// source prints as its Name.
    /// </summary>
    public sealed override string ToString() => Name;

    /// <summary>
    /// Groups sources installed through the ordinary layer-2 column/block staging copy.
    /// </summary>
    public sealed record StagedTilemap : LibraryBackgroundSource
    {
        public override string Name => "TilemapStaging";
    }

    /// <summary>
    /// Groups enemy tilemap copies.
    /// </summary>
    public sealed record StagedEnemyTilemap : LibraryBackgroundSource
    {
        public override string Name => "EnemyTilemapStaging";
    }

    /// <summary>
    /// Groups Tourian-statue ghost character copies.
    /// </summary>
    public sealed record StatueGhostCharacters : LibraryBackgroundSource
    {
        public override string Name => "TourianStatueGhostCharacters";
    }

    /// <summary>
    /// Groups HUD character sets.
    /// </summary>
    public sealed record HudCharacterSet : LibraryBackgroundSource
    {
        public override string Name => "HudCharacters";
    }

    /// <summary>
    /// Groups compressed BG2 tilemaps.
    /// </summary>
    public sealed record CompressedTilemap(RoomBackgroundTilemap Tilemap) : LibraryBackgroundSource
    {
        /// <summary>
        /// Gets the diagnostic name for this tilemap.
        /// </summary>
        public override string Name => $"tilemap {Tilemap}";
    }

    /// <summary>
    /// Groups one page of the sky ring.
    /// </summary>
    public sealed record SkyPage : LibraryBackgroundSource
    {
        /// <summary>
        /// Initializes a ring page.
        /// </summary>
        /// <param name="page">A zero-based page from 0 through 6.</param>
        public SkyPage(int page) => Page = Ensure.BetweenInclusive(0, 6, page, nameof(page));

        /// <summary>
        /// Gets the zero-based ring page.
        /// </summary>
        public int Page { get; }

        /// <summary>
        /// Gets the diagnostic name for this ring slot.
        /// </summary>
        public override string Name => $"sky page {Page}";
    }

    /// <summary>
    /// Private so every source kind is declared as a nested record here, and new kinds belong
    /// inside this type.
    /// </summary>
    private LibraryBackgroundSource()
    {
    }
}
