/*
 * Names nine block-animation source locations as SnesAddress pairs, all built with 0x87 as the
 * first argument and a 16-bit word second.
 */
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// SNES addresses of the room-effect block animation sources; this remains extractor evidence.
/// </summary>
internal static partial class RoomFxBlockAnimationSourceDefinitions
{
    /// <summary>
    /// Declaration order is not address order: WreckedShipTreadmill at 0x8E64 has the lowest second
    /// word and Rain at 0xA874 the highest.
    /// </summary>
    internal static readonly SnesAddress HorizontalSpikes = new(0x87, 0x9D84);
    internal static readonly SnesAddress MaridiaSandCeiling = new(0x87, 0x91E4);
    internal static readonly SnesAddress MaridiaSandFalling = new(0x87, 0x9164);
    internal static readonly SnesAddress Lava = new(0x87, 0xA564);
    internal static readonly SnesAddress Acid = new(0x87, 0xA6A4);
    internal static readonly SnesAddress Rain = new(0x87, 0xA874);
    internal static readonly SnesAddress Spores = new(0x87, 0xA7E4);
    internal static readonly SnesAddress WreckedShipTreadmill = new(0x87, 0x8E64);
    internal static readonly SnesAddress TourianStatueStrip = new(0x87, 0x9364);
}
