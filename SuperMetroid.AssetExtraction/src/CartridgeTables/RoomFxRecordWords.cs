/*
 * Pairs each room-effect type and each palette-blend tint with the 16-bit word that the
 * cartridge's room-effect records carry for it, held in NativeWordIdentities tables.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Room-effect selectors are byte offsets into the cartridge's offset tables.
/// </summary>
internal static partial class RoomFxRecordWords
{
    /// <summary>
    /// All type words are even and None is 0x00. The values jump from 0x0C to 0x20, so words 0x0E
    /// through 0x1E and 0x22 have no RoomFxType in this table.
    /// </summary>
    internal static readonly NativeWordIdentities<RoomFxType> Types = new(
        new Dictionary<RoomFxType, ushort>
        {
            [RoomFxType.None] = 0x00,
            [RoomFxType.Lava] = 0x02,
            [RoomFxType.Acid] = 0x04,
            [RoomFxType.Water] = 0x06,
            [RoomFxType.Spores] = 0x08,
            [RoomFxType.Rain] = 0x0A,
            [RoomFxType.Fog] = 0x0C,
            [RoomFxType.ScrollingSky] = 0x20,
            [RoomFxType.Fireflea] = 0x24,
            [RoomFxType.TourianEntranceStatue] = 0x26,
            [RoomFxType.CeresRidley] = 0x28,
            [RoomFxType.CeresElevator] = 0x2A,
            [RoomFxType.CeresHaze] = 0x2C
        });

    /// <summary>
    /// Tint words are unevenly spaced (0x02, 0x22, 0x42, 0x48, 0x62 and so on). A word can
    /// therefore only be mapped through this table and cannot be computed from the enum's position.
    /// </summary>
    internal static readonly NativeWordIdentities<RoomEffectTint> PaletteBlends = new(
        new Dictionary<RoomEffectTint, ushort>
        {
            [RoomEffectTint.None] = 0x00,
            [RoomEffectTint.Water] = 0x02,
            [RoomEffectTint.Lava] = 0x22,
            [RoomEffectTint.Acid] = 0x42,
            [RoomEffectTint.Spores] = 0x48,
            [RoomEffectTint.Fog] = 0x62,
            [RoomEffectTint.Haze] = 0xE2,
            [RoomEffectTint.Dark] = 0xE8,
            [RoomEffectTint.Storm] = 0xEE
        });
}
