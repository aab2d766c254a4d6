/*
 * Maps each of the six areas to its area-map foreground and background sprite sheet. Both tables
 * are built once and hold the same six keys, so one area looks up a matching pair of sheets.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Artwork;

/// <summary>
/// Area-map foreground and background sheets, one per area.
/// </summary>
public static partial class ScreenPictureSheetDefinitions
{
    /// <summary>
    /// Reading the indexer with an AreaId outside these six keys throws KeyNotFoundException, so
    /// use TryGetValue for any other area.
    /// </summary>
    public static IReadOnlyDictionary<AreaId, SpriteSheetId> AreaMapForegrounds { get; } = new Dictionary<AreaId, SpriteSheetId>
    {
        [AreaId.Crateria] = SpriteSheetId.AreaMapForegroundCrateria,
        [AreaId.Brinstar] = SpriteSheetId.AreaMapForegroundBrinstar,
        [AreaId.Norfair] = SpriteSheetId.AreaMapForegroundNorfair,
        [AreaId.WreckedShip] = SpriteSheetId.AreaMapForegroundWreckedShip,
        [AreaId.Maridia] = SpriteSheetId.AreaMapForegroundMaridia,
        [AreaId.Tourian] = SpriteSheetId.AreaMapForegroundTourian,
    };

    /// <summary>
    /// Keys match AreaMapForegrounds, so any area with a foreground sheet also has a background
    /// sheet.
    /// </summary>
    public static IReadOnlyDictionary<AreaId, SpriteSheetId> AreaMapBackgrounds { get; } = new Dictionary<AreaId, SpriteSheetId>
    {
        [AreaId.Crateria] = SpriteSheetId.AreaMapBackgroundCrateria,
        [AreaId.Brinstar] = SpriteSheetId.AreaMapBackgroundBrinstar,
        [AreaId.Norfair] = SpriteSheetId.AreaMapBackgroundNorfair,
        [AreaId.WreckedShip] = SpriteSheetId.AreaMapBackgroundWreckedShip,
        [AreaId.Maridia] = SpriteSheetId.AreaMapBackgroundMaridia,
        [AreaId.Tourian] = SpriteSheetId.AreaMapBackgroundTourian,
    };

}
