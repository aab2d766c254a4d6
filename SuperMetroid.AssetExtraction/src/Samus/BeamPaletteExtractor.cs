using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using static SuperMetroid.AssetExtraction.CartridgeTables.SamusSourceDefinitions;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads every equippable beam combination's palette record to
/// produce the complete named-palette file.</summary>
public static partial class BeamPaletteExtractor
{
    /// <summary>Serializes the palette of every equippable beam combination as the
    /// complete deterministic authored colour file.</summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        var palettes = new Dictionary<string, PaletteRgb5[]>();
        foreach (SamusBeamCombination beam in BeamTileAtlasDefinitions.Equippable)
        {
            // The pointer table holds one two-byte word per TableIndex, so index 3 reads
            // PalettePointers.Value + 6.
            int record = RomDataReader.ReadWordFixedBank(bus, PalettePointers.Value + beam.TableIndex * 2);
            PaletteRgb5[] palette = new PaletteRgb5[16];
            // Addition binds tighter than |, so each colour word is read at the movement bank OR'd
            // with record + i * 2.
            for (int i = 0; i < palette.Length; i++)
                palette[i] = PaletteRgb5.From(ColourWordCodec.FromWord(
                    RomDataReader.ReadWordFixedBank(bus, MovementBank.Value | record + i * 2)));
            // Add throws if two combinations produce the same key.
            palettes.Add(BeamPaletteFile.Key(beam), palette);
        }
        return BeamPaletteFile.Write(new BeamPaletteDocument { Version = 1, Palettes = palettes });
    }
}
