/*
 * Builds the artwork set for room-block sheets from one extracted content directory, mixing room
 * files read from their own subfolders with parts taken from the map presentation and the enemy
 * sheet inputs. Load reads the map presentation and enemy inputs once each, then hands out several
 * of their members alongside the whole objects.
 */
using System;
using System.IO;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Room-block sheet inputs: room artwork together with the map, hud, boss and enemy artwork the blocks draw on.</summary>
[StateGraph<(RoomCharacterAtlases, RoomMetatileCatalog, RoomStaticPalettes, SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlas, SuperMetroid.AssetExtraction.Enemies.BossSourceArtwork, SuperMetroid.AssetExtraction.Hud.HudTileAtlas, RoomBackgroundTilemaps, RoomSkyTilemaps, SuperMetroid.Core.Escape.Artwork.EscapeTypewriterPresentation, SuperMetroid.AssetExtraction.Frontend.Map.ImportAreaMapPresentation, SuperMetroid.AssetExtraction.Enemies.EnemySheetInputs)>]
internal sealed partial record class RoomBlockSheetInputs(
	RoomCharacterAtlases Characters,
	RoomMetatileCatalog Metatiles,
	RoomStaticPalettes Palettes,
	SuperMetroid.AssetExtraction.Fx.RoomFxBlockAnimationAtlas AnimatedTiles,
	SuperMetroid.AssetExtraction.Enemies.BossSourceArtwork Bosses,
	SuperMetroid.AssetExtraction.Hud.HudTileAtlas Hud,
	RoomBackgroundTilemaps BackgroundTilemaps,
	RoomSkyTilemaps Skies,
	SuperMetroid.Core.Escape.Artwork.EscapeTypewriterPresentation EscapeTypewriter,
	SuperMetroid.AssetExtraction.Frontend.Map.ImportAreaMapPresentation Maps,
	SuperMetroid.AssetExtraction.Enemies.EnemySheetInputs Objects)
{
	internal static RoomBlockSheetInputs Load(string content)
	{
		// Rejects a null, empty or whitespace-only content root before any path is built from it.
		ArgumentException.ThrowIfNullOrWhiteSpace(content);
		string maps = Path.Combine(content, "maps");
		// One folder feeds both the background and the sky tilemap loaders.
		string backgrounds = Installation.ImportDataDirectory.Of(Path.Combine(content, "room-backgrounds"));
		// The maps path goes in twice, once as the raw path and once through
		// ImportDataDirectory.Of.
		var mapPresentation = SuperMetroid.AssetExtraction.Frontend.Map.MapPresentationFiles.LoadForImport(maps, Installation.ImportDataDirectory.Of(maps));
		// Kept whole for the Objects parameter; only its Bosses member is also passed on its own.
		var enemy = EnemySheetInputs.Load(content);
		// Arguments follow the record's positional order, so reordering them would put artwork
		// into the wrong properties.
		return new(
			RoomCharacterArtworkFiles.LoadForImport(Installation.ImportDataDirectory.Of(Path.Combine(content, "room-characters"))),
			RoomMetatileArtworkFiles.LoadForImport(Installation.ImportDataDirectory.Of(Path.Combine(content, "room-blocks"))),
			RoomStaticPaletteArtworkFiles.LoadForImport(Installation.ImportDataDirectory.Of(Path.Combine(content, "room-palettes"))),
			mapPresentation.BlockAnimationAtlas,
			enemy.Bosses,
			mapPresentation.Characters.Hud,
			RoomBackgroundTilemapArtworkFiles.LoadForImport(backgrounds),
			RoomSkyTilemapArtworkFiles.LoadForImport(backgrounds),
			mapPresentation.Game.EscapeTypewriter,
			mapPresentation,
			enemy);
	}
}
