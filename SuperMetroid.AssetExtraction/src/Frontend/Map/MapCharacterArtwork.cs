using SuperMetroid.AssetExtraction.Hud;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// The things the area-map and pause-map picture draw with.
/// </summary>
public sealed partial record MapCharacterArtwork(MapTileCharacters Map, HudTileAtlas Hud, MapTileCharacters Pause);
