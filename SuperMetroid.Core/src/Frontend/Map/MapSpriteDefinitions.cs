using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The map sprites' frame names, as the extractor writes them into the map sprite document and
/// the sprite sheet, and which frame labels each area on the file-select world map.
/// </summary>
public static partial class MapSpriteDefinitions
{
    /// <summary>
    /// Each frame is named after its member, so every sprite has one name and no two share it.
    /// </summary>
    public static IdentityTable<MapSpriteId, string> Names { get; } = new(id => id.ToString());

    /// <summary>
    /// The label frame of each area on the world map.
    /// </summary>
    public static IdentityTable<ZebesArea, MapSpriteId> WorldLabels { get; } = new(new Dictionary<ZebesArea, MapSpriteId>
    {
        [ZebesArea.Crateria] = MapSpriteId.WorldCrateria,
        [ZebesArea.Brinstar] = MapSpriteId.WorldBrinstar,
        [ZebesArea.Norfair] = MapSpriteId.WorldNorfair,
        [ZebesArea.WreckedShip] = MapSpriteId.WorldWreckedShip,
        [ZebesArea.Maridia] = MapSpriteId.WorldMaridia,
        [ZebesArea.Tourian] = MapSpriteId.WorldTourian,
    });
}
