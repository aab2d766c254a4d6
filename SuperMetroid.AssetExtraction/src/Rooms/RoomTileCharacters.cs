using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Names the first character tile of each room art region.
/// </summary>
public static partial class RoomTileCharacters
{
    /// <summary>The first tileset character tile.</summary>
    public const int TilesetFirst = 0x000;
    /// <summary>The first common-element CRE tile.</summary>
    public const int CommonRoomElementsFirst = 0x280;
    /// <summary>The first Kraid background CRE tile.</summary>
    public const int KraidBackdropFirst = 0x3f0;
}
