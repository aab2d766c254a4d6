/*
 * Reads the four full-body cycle palette families for every suit from the cartridge address space
 * and serializes them with SamusFullBodyCycleColorFile.Write. The local Family function passes a
 * per-suit builder to SamusSuitListLayout.BySuit. That builder reads ShadesPerSuit rows of
 * ColorsPerPalette colors, at two bytes per color.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Extracts all full-body cycling palettes for every native suit.</summary>
public static partial class SamusFullBodyCycleColorExtractor
{
    /// <summary>Extracts and serializes all twelve source palette sets.</summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        return SamusFullBodyCycleColorFile.Write(new()
        {
            Version = SamusFullBodyCycleColorFormat.Version,
            SpeedBooster = Family(SamusFullBodyCycleFamily.SpeedBooster),
            ScrewAttack = Family(SamusFullBodyCycleFamily.ScrewAttack),
            StoredShine = Family(SamusFullBodyCycleFamily.StoredShine),
            ActiveShinespark = Family(SamusFullBodyCycleFamily.ActiveShinespark)
        });

        Dictionary<string, PaletteRgb5[][]> Family(SamusFullBodyCycleFamily family)
        {
            return SamusSuitListLayout.BySuit(suit =>
            {
                PaletteRgb5[][] groups = new PaletteRgb5[SamusFullBodyCycleColorFormat.ShadesPerSuit][];
                for (int group = 0; group < groups.Length; group++)
                {
                    // The family bases are 0x80 apart, which is four groups of 0x20 bytes, and
                    // four families together fill the 0x200 suit stride. In address order the
                    // families run SpeedBooster, StoredShine, ActiveShinespark, ScrewAttack, which
                    // differs from the document's order.
                    ushort low = family switch
                    {
                        SamusFullBodyCycleFamily.SpeedBooster => 0x9B20,
                        SamusFullBodyCycleFamily.StoredShine => 0x9BA0,
                        SamusFullBodyCycleFamily.ActiveShinespark => 0x9C20,
                        SamusFullBodyCycleFamily.ScrewAttack => 0x9CA0,
                        _ => throw new ArgumentOutOfRangeException(nameof(family))
                    };
                    // Example: StoredShine, suit 1, group 2 gives 0x9BA0 + 0x200 + 0x40 = 0x9E20.
                    // Because of checked, a sum above 0xFFFF throws OverflowException instead of
                    // wrapping.
                    ushort address = checked((ushort)(low
                        + (suit * 0x200)
                        + (group * 0x20)));
                    // Reads ColorsPerPalette * 2 = 32 bytes, which is exactly the 0x20 group
                    // stride, from the address combined with the palette bank by bitwise OR.
                    byte[] bytes = RomDataReader.ReadFixedBank(bus,
                        SamusSourceDefinitions.PaletteBank.Value | address,
                        SamusFullBodyCycleColorFormat.ColorsPerPalette * 2);
                    PaletteRgb5[] row = new PaletteRgb5[SamusFullBodyCycleColorFormat.ColorsPerPalette];
                    for (int color = 0; color < row.Length; color++)
                    {
                        // Color n is built from bytes 2n and 2n+1, with the first byte as the low
                        // byte of the word.
                        int word = LittleEndianBytes.Word(bytes[color * 2], bytes[(color * 2) + 1]);
                        row[color] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
                    }
                    groups[group] = row;
                }
                return groups;
            });
        }
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusFullBodyCycleColorExtractor)))
        {
            return;
        }

        __registry.Name(typeof(SamusFullBodyCycleColorExtractor), new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorExtractor"));
    }
}
