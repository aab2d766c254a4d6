using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Where the cartridge keeps the tables behind a room effect's layer 3 and its colour blend.</summary>
internal static partial class RoomFxLayer3TilemapSources
{
    /// <summary>
    /// The three blend colours of <paramref name="tint"/>: its selector is a byte offset into the
    /// blend colour table.
    /// </summary>
    internal static SnesAddress PaletteBlend(RoomEffectTint tint) =>
        RoomFxLayer3SourceDefinitions.PaletteBlendColors.AddWithinBank(RoomFxRecordWords.PaletteBlends.Word(tint));

    /// <summary>
    /// Where <paramref name="type"/>'s layer 3 page starts: the pointer table holds one bank-0x8A
    /// offset per type, at the type's selector.
    /// </summary>
    internal static SnesAddress Page(ISnesAddressSpace bus, RoomFxType type) =>
        new(RoomFxLayer3SourceDefinitions.Layer3TilemapPages.Bank, bus.ReadWordFixedBank(
            RoomFxLayer3SourceDefinitions.Layer3TilemapPointers.AddWithinBank(RoomFxRecordWords.Types.Word(type))));
}
