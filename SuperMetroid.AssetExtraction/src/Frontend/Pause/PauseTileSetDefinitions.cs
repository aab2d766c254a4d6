namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>Tile constants for canonical pause tile sets.</summary>
static partial class PauseTileSetDefinitions
{
    /// <summary>First checkerboard tile in the map-screen charset (<c>MAP_SCREEN_CHECKERBOARD_TILE_IDS_0..1</c>).</summary>
    internal const int MapFirstTile = 0;

    /// <summary>First checkerboard tile in the pause interface charset (<c>HIGH_CHECKERBOARD_TILE_IDS_0..1</c>).</summary>
    internal const int InterfaceFirstTile = 0x100;
}
