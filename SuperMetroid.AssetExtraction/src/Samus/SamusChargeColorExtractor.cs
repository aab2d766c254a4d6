/*
 * Reads Samus's charge palettes from the cartridge through the address bus and writes them out as
 * a version-2 JSON document. Beam and pseudo-Screw colors are read for each suit place that
 * SamusSuitListLayout.BySuit supplies, as six phases of sixteen colors each. The Hyper shot is
 * read as ten palettes. The local functions capture the bus passed to Extract.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Reads the charged-beam, pseudo-Screw, and Hyper charge colors from the cartridge.
/// </summary>
public static partial class SamusChargeColorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        Dictionary<string, PaletteRgb5[][]> beam = SamusSuitListLayout.BySuit(place => ReadSuitPhases(SamusSourceDefinitions.BeamChargePointers.Value, place));
        Dictionary<string, PaletteRgb5[][]> pseudoScrew = SamusSuitListLayout.BySuit(place => ReadSuitPhases(SamusSourceDefinitions.PseudoScrewPointers.Value, place));
        PaletteRgb5[][] hyper = new PaletteRgb5[10][];
        for (int frame = 0; frame < hyper.Length; frame++)
        {
            // The frames walk the pointer table backwards. Frame 0 reads the word at base + 20 and
            // frame 9 reads the word at base + 2. SamusChargeColorFile.Read reverses this order
            // again.
            int pointerAddress = SamusSourceDefinitions.HyperBeamShotPointers.Value + (hyper.Length - frame) * 2;
            int pointer = RomDataReader.ReadWordFixedBank(bus, pointerAddress);
            hyper[frame] = ReadPalette(pointer);
        }
        return SamusChargeColorFile.Write(new SamusChargeColorDocument
        {
            Version = 2,
            ChargedBeam = beam,
            PseudoScrew = pseudoScrew,
            HyperShot = hyper
        });

        PaletteRgb5[][] ReadSuitPhases(int topAddress, int suit)
        {
            // Each suit has one word in the top table, two bytes apart, and that word points to
            // the suit's list of six phase pointers.
            int suitPointer = RomDataReader.ReadWordFixedBank(bus, topAddress + suit * 2);
            PaletteRgb5[][] phases = new PaletteRgb5[6][];
            // Addition binds tighter than |, so the pose bank is combined with suitPointer + phase
            // * 2, which is where that phase's palette pointer sits.
            for (int phase = 0; phase < phases.Length; phase++)
                phases[phase] = ReadPalette(RomDataReader.ReadWordFixedBank(bus, SamusSourceDefinitions.PoseBank.Value | suitPointer + phase * 2));
            return phases;
        }

        PaletteRgb5[] ReadPalette(int pointer)
        {
            // A palette is 32 bytes in the palette bank, holding sixteen little-endian color
            // words. The top bit of each word is dropped before conversion.
            byte[] bytes = RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.PaletteBank.Value | pointer, 32);
            PaletteRgb5[] colors = new PaletteRgb5[16];
            for (int color = 0; color < colors.Length; color++)
            {
                int word = LittleEndianBytes.Word(bytes[color * 2], bytes[color * 2 + 1]);
                colors[color] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }
            return colors;
        }
    }
}
