using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The installed enemy artwork the sheets are drawn from: each enemy's and each unplaced
/// artwork's characters and palette, the compositions that lay them out, and the colours some of
/// them cycle through.
/// </summary>
public sealed partial class EnemyTileSourceArtwork : IStateGraphNode
{
    private readonly EnemyTileArtworkParts parts;

    private EnemyTileSourceArtwork(EnemyTileArtworkParts parts) => this.parts = Ensure.NotNull(parts);

    internal static EnemyTileSourceArtwork FromInstalledArtwork(EnemyTileArtworkParts parts) => new(parts);

    internal EnemySpritemapCatalog Spritemaps => parts.Spritemaps;

    internal EnemyExtendedFrameCatalog ExtendedFrames => parts.ExtendedFrames;

    internal GunshipLiftoffArtworkCatalog GunshipLiftoff => parts.GunshipLiftoff;

    internal EnemyProjectileSpritemapCatalog ProjectileSpritemaps => parts.ProjectileSpritemaps;

    internal MagdollitePaletteCycle MagdollitePaletteCycle => parts.MagdollitePaletteCycle;

    internal WorkRobotPaletteCycle WorkRobotPaletteCycle => parts.WorkRobotPaletteCycle;

    internal ChozoAndTubeColorCatalog ChozoAndTubeColors => parts.ChozoAndTubeColors;

    internal DachoraColorCatalog DachoraColors => parts.DachoraColors;

    internal EnemyAuxiliaryColorCatalog AuxiliaryColors => parts.AuxiliaryColors;

    /// <summary>The characters an enemy's graphics load.</summary>
    internal ReadOnlyMemory<byte> TilesOf(EnemyDefinitionId enemy) =>
        parts.Sheets.TryGetValue(enemy, out RoomCharacterAtlas? sheet)
            ? sheet.Characters
            : throw new InvalidDataException($"The installed enemy artwork holds no characters of {enemy}.");

    /// <summary>The palette an enemy's graphics load.</summary>
    internal EnemyPaletteSheet PaletteOf(EnemyDefinitionId enemy) =>
        parts.Palettes.TryGetValue(enemy, out EnemyPaletteSheet? palette)
            ? palette
            : throw new InvalidDataException($"The installed enemy artwork holds no palette of {enemy}.");

    /// <summary>The characters of artwork a graphics set loads for no enemy.</summary>
    internal ReadOnlyMemory<byte> UnplacedTilesOf(UnplacedEnemyArtwork artwork) =>
        parts.UnplacedSheets.TryGetValue(artwork, out RoomCharacterAtlas? sheet)
            ? sheet.Characters
            : throw new InvalidDataException($"The installed enemy artwork holds no characters of {artwork}.");

    /// <summary>The palette of artwork a graphics set loads for no enemy.</summary>
    internal EnemyPaletteSheet UnplacedPaletteOf(UnplacedEnemyArtwork artwork) =>
        parts.UnplacedPalettes.TryGetValue(artwork, out EnemyPaletteSheet? palette)
            ? palette
            : throw new InvalidDataException($"The installed enemy artwork holds no palette of {artwork}.");
}
