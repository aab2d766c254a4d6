/*
 * First tile numbers for world foreground and menu map tiles.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Menus;

internal static partial class MenuTileSetDefinitions
{
    internal const int WorldForegroundFirstTile = 0x000;
    /// <summary>
    /// Menu map tiles start at tile 0x300, which is 768.
    /// </summary>
    internal const int MenuMapFirstTile = 0x300;
}
