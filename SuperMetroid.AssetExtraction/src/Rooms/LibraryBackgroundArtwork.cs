/*
 * Bundles four art sources for a background, room tilemaps, sky tilemaps, a HUD tile atlas and
 * character atlases, into one immutable record.
 */
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

internal sealed partial record LibraryBackgroundArtwork
{
    /// <summary>
    /// Each property is required, so an object initializer must set all four before the record can
    /// be built.
    /// </summary>
    [StateGraph]
    public required RoomBackgroundTilemaps TilemapArt { get; init; }
    [StateGraph]
    public required RoomSkyTilemaps SkyArt { get; init; }
    [StateGraph]
    public required HudTileAtlas HudArt { get; init; }
    [StateGraph]
    public required RoomCharacterAtlases CharacterArt { get; init; }
}
