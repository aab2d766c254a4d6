/*
 * Collects the enemy, boss and area artwork, standard objects, palettes, escape-timer tiles, beam
 * palettes and map presentation that an enemy sheet needs into one record, reading each from its
 * own subdirectory of a single content directory. Load builds every path, reads each source once
 * and sets both required properties in the same initializer. The record then serves these inputs
 * through explicit interface members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The installed artwork, palettes and enemy graphics set lists an enemy
/// sheet is built from.
/// </summary>
internal sealed partial record EnemySheetInputs(
    EnemyTileSourceArtwork Enemies,
    BossSourceArtwork Bosses,
    AreaSourceArtwork Areas,
    ReadOnlyMemory<byte> StandardObjects,
    GameplayBasePalette Palettes,
    EscapeTimerCharacters EscapeTimer,
    IReadOnlyDictionary<RoomEnemyGraphicsSetDefinition, RoomEnemyGraphicsSetMembers> SetMembers) : IInstalledEncounterArtwork
{
    /// <summary>
    /// Loads the installed enemy sheet inputs from the content directory.
    /// </summary>
    internal static EnemySheetInputs Load(string content)
    {
        // Rejects null, empty or whitespace-only content before any path is built.
        ArgumentException.ThrowIfNullOrWhiteSpace(content);

        var enemiesDirectory = Path.Combine(
            content,
            "enemy-tiles");
        var standardObjectsDirectory = Path.Combine(
            content,
            "standard-objects");
        var gameplayPalettesDirectory = Path.Combine(
            content,
            "gameplay-palettes");
        var projectilesDirectory = Path.Combine(
            content,
            "projectiles");
        // Beam palettes and escape-timer tiles are single files inside import data directories;
        // the other sources are loaded by directory.
        var beamPalettesPath = Path.Combine(
            ImportDataDirectory.Of(projectilesDirectory),
            "beam-palettes.json");

        var mapsDirectory = Path.Combine(content, "maps");
        var escapeTimerPath = Path.Combine(
            ImportDataDirectory.Of(mapsDirectory),
            "escape-timer-tiles.png");
        // Enemy, boss and area artwork come from this one load.
        var artwork = EnemyTileArtworkFiles.LoadForImport(
            ImportDataDirectory.Of(enemiesDirectory));

        // The graphics set lists come from a static table, not from content, so they are the same
        // for every content directory.
        return new EnemySheetInputs(
            artwork.Enemies,
            artwork.Bosses,
            artwork.Areas,
            StandardObjectArtworkFiles.LoadForImport(ImportDataDirectory.Of(standardObjectsDirectory)).Characters,
            GameplayBasePaletteFiles.LoadForImport(
                ImportDataDirectory.Of(gameplayPalettesDirectory)),
            LoadEscapeTimer(escapeTimerPath),
            RoomEnemyGraphicsSetLists.Members)
        {
            // Both properties are required, so the object cannot be built without them. Maps
            // receive both the maps directory and its import data directory.
            BeamPalettes = LoadBeamPalettes(beamPalettesPath),
            Maps = MapPresentationFiles.LoadForImport(mapsDirectory, ImportDataDirectory.Of(mapsDirectory))
        };
    }

    internal required InstalledBeamPalettes BeamPalettes { get; init; }

    internal required ImportAreaMapPresentation Maps { get; init; }

    private static SuperMetroid.AssetExtraction.Samus.Artwork.InstalledBeamPalettes LoadBeamPalettes(
        string path)
    {
        // The stream is disposed once Read returns, so the file is closed before the record is
        // built.
        using var stream = File.OpenRead(path);
        return BeamPaletteFile.Read(stream);
    }

    private static SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerCharacters LoadEscapeTimer(
        string path)
    {
        using var stream = File.OpenRead(path);
        return SuperMetroid.AssetExtraction.Areas.Escape.EscapeTimerCharacters.Read(stream);
    }

    EnemyTileSourceArtwork IInstalledSpriteCharacterArtwork.EnemyTiles => Enemies;

    BossSourceArtwork IInstalledBossSpriteCharacterArtwork.BossTiles => Bosses;

    AreaSourceArtwork IInstalledAreaSpriteCharacterArtwork.AreaTiles => Areas;

    /// <summary>
    /// Animated tiles come from the map presentation, not from the enemy artwork.
    /// </summary>
    RoomFxBlockAnimationAtlas IInstalledAnimatedTileArtwork.AnimatedTiles => Maps.BlockAnimationAtlas;

    ReadOnlyMemory<byte> IInstalledArtworkContent.Resolve(InstalledArtworkId asset)
    {
        // An id that maps to an escape-timer page resolves from the escape-timer characters. Any
        // other id goes to the gunship-liftoff artwork.
        return EscapeTimerTilePages.TryPageOf(asset, out var page)
            ? EscapeTimerTilePageTransfers.Resolve(EscapeTimer, page)
            : Enemies.GunshipLiftoff.Resolve(asset);
    }
}
