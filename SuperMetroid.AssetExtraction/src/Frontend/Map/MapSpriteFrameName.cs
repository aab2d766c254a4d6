using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Importer-chosen stable frame identity and text label.</summary>
public readonly partial record struct MapSpriteFrameName(MapSpriteId Id, string Name);
