using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
///   <see cref="EnemyDefinitionId"/>-keyed tile-state inputs for deterministically assembling a full
///   <see cref="EnemyComponentArtwork"/>.
/// </summary>
public sealed partial record EnemyTileArtworkParts
{
    /// <summary>Gets tile atlases for the artwork variants selected by each monolithic behavior.</summary>
    public required IReadOnlyDictionary<EnemyDefinitionId, RoomCharacterAtlas> Sheets { get; init; }

    /// <summary>Gets the independently palette-rotatable state palettes selected above.</summary>
    public required IReadOnlyDictionary<EnemyDefinitionId, EnemyPaletteSheet> Palettes { get; init; }

    /// <summary>
    /// Unlike the required public maps, this is keyed by UnplacedEnemyArtwork rather than
    /// EnemyDefinitionId, so it holds artwork with no room placement. Being internal and not
    /// required, only this assembly can set it, and an instance built without it gets a new empty
    /// dictionary, meaning no unplaced sheets rather than null.
    /// </summary>
    internal IReadOnlyDictionary<UnplacedEnemyArtwork, RoomCharacterAtlas> UnplacedSheets { get; init; }
        = new Dictionary<UnplacedEnemyArtwork, RoomCharacterAtlas>();

    /// <summary>
    /// Pairs with UnplacedSheets under the same keys. It also defaults to a new empty dictionary
    /// per instance when not set, so lookups never see null.
    /// </summary>
    internal IReadOnlyDictionary<UnplacedEnemyArtwork, EnemyPaletteSheet> UnplacedPalettes { get; init; }
        = new Dictionary<UnplacedEnemyArtwork, EnemyPaletteSheet>();

    /// <summary>Gets draw-order spritemap trees for representable multi-part enemy visuals.</summary>
    public required EnemySpritemapCatalog Spritemaps { get; init; }

    /// <summary>Gets extended-frame graphics, timing lists, and palette cycles for ordinary enemy skins.</summary>
    public required EnemyExtendedFrameCatalog ExtendedFrames { get; init; }

    /// <summary>Gets independently routed FX1/FX2 ship-liftoff/touchdown artwork and animation.</summary>
    public required GunshipLiftoffArtworkCatalog GunshipLiftoff { get; init; }

    /// <summary>Gets shared projectile spritemaps shown on their projectile's own coordinate grid.</summary>
    public required EnemyProjectileSpritemapCatalog ProjectileSpritemaps { get; init; }

    /// <summary>Gets the owner-state-routed Magdollite breathing glow cycle.</summary>
    public required MagdollitePaletteCycle MagdollitePaletteCycle { get; init; }

    /// <summary>Gets the ownership-overwriting Work Robot breathing glow cycle.</summary>
    public required WorkRobotPaletteCycle WorkRobotPaletteCycle { get; init; }

    /// <summary>Gets explicit colour-register, generic palette-command, and tube-patch effects.</summary>
    public required ChozoAndTubeColorCatalog ChozoAndTubeColors { get; init; }

    /// <summary>Gets the explicit Dachora glow and generic palette-command routing.</summary>
    public required DachoraColorCatalog DachoraColors { get; init; }

    /// <summary>Gets indexed colour-register routing for Crocomire fog and Elevator platform flashes.</summary>
    public required EnemyAuxiliaryColorCatalog AuxiliaryColors { get; init; }
}
