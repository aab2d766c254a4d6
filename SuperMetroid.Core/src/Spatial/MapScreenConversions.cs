namespace SuperMetroid.Core.Spatial;

public static partial class MapScreenConversions
{
    public const int PixelsPerMapTile = 8;

    /// <summary>
    /// For example, tile (3, 2) becomes pixel (24, 16).
    /// </summary>
    public static Position16<MapPixels> ToMapPixels(this Position16<MapTiles> tile) => Position16<MapPixels>.Wrapped(tile.X * PixelsPerMapTile, tile.Y * PixelsPerMapTile);

    // Snap down to this tile span, flooring rather than truncating so that a negative distance is the tile below.
    public static int RoundDownToMapTile(int mapPixels) => mapPixels - (((mapPixels % PixelsPerMapTile) + PixelsPerMapTile) % PixelsPerMapTile);

    // Where this scroll makes it stand among the screens the player can see. Screen pixels can be negative or beyond a screen;
    // nothing is rejected here.
    public static Offset16<ScreenPixels> RelativeToScroll(this Position16<MapPixels> position, Offset16<MapPixels> scroll) => new(position.X - scroll.X, position.Y - scroll.Y);
}
