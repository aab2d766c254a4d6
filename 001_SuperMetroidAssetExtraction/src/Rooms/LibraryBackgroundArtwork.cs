using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Required members mean no artwork record exists with a part left unset.
/// </summary>
internal sealed record LibraryBackgroundArtwork
{
    [StateMembers]
    public required RoomBackgroundTilemaps TilemapArt { get; init; }
    [StateMembers]
    public required RoomSkyTilemaps SkyArt { get; init; }
    [StateMembers]
    public required HudTileAtlas HudArt { get; init; }
    [StateMembers]
    public required RoomCharacterAtlases CharacterArt { get; init; }
}
