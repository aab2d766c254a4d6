using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>
/// One 32x32 screen inside a map custom sheet page.
/// </summary>
/// <param name="Id">The screen id represented by this page.</param>
/// <param name="TileColumns">The number of tile columns in the page grid.</param>
/// <param name="TileCount">The number of tiles in the page.</param>
public readonly partial record struct MapScreenPage(MapScreenPageId Id, int TileColumns, int TileCount) : IStateGraphNode;
