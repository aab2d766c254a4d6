using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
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
}
