using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Names the room tileset pointer table and the byte layout of each room graphics set entry.
/// </summary>
internal static partial class RoomTilesetSourceDefinitions
{
    /// <summary>The relative offset of the first bank-prefixed block table pointer.</summary>
    internal const int BlocksPointerOffset = 0;
    /// <summary>The relative offset of the first bank-prefixed character table pointer.</summary>
    internal const int CharactersPointerOffset = 3;
    /// <summary>The relative offset of the first bank-prefixed palette pointer.</summary>
    internal const int PalettePointerOffset = 6;
    /// <summary>The Crateria CRE stored in the CRE bank at its start.</summary>
    internal static readonly SnesAddress CreCharacters = new(0xb9, 0x8000);
    /// <summary>The Crateria block table stored after the CRE in the CRE bank.</summary>
    internal static readonly SnesAddress CreBlocks = new(0xb9, 0xa09d);
    /// <summary>The room tileset pointer table exactly as the game stores it.</summary>
    internal static readonly SnesAddress TilesetTable = new(0x8f, 0xe7a7);
}
