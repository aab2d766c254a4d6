using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Extracts Mother Brain's rainbow and grey palettes (<see cref="MotherBrainRainbowPaletteFile"/>).</summary>
public static partial class MotherBrainRainbowPaletteExtractor
{
    /// <summary>
    /// Each rainbow, drain and revival frame through its pointer table
    /// (<see cref="MotherBrainSourceDefinitions.Palettes"/>): one word per frame, an offset in
    /// <see cref="MotherBrainSourceDefinitions.Palettes.PaletteBank"/> to the frame's body colours with its
    /// back legs' colours right after them; the fake death's three colours per frame the same way; and
    /// the normal brain and rear-leg rows.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        PaletteRgb5[] Read(int address, int colours) => CartridgePaletteImporter.ReadRgb5(bus, address, colours);
        int Pointed(int table, int frame) =>
            MotherBrainSourceDefinitions.Palettes.PaletteBank | bus.ReadCartridgeWord(table + frame * MotherBrainSourceDefinitions.ColorWordBytes);
        MotherBrainRainbowPaletteFrameDocument Frame(int address, int bodyColours) => new()
        {
            Body = Read(address, bodyColours),
            Legs = Read(address + bodyColours * MotherBrainSourceDefinitions.ColorWordBytes, MotherBrainRainbowPaletteGeometry.BackLegCount),
        };
        MotherBrainRainbowPaletteFrameDocument[] Frames(int table, int frames, int bodyColours) =>
            [.. Enumerable.Range(0, frames).Select(frame => Frame(Pointed(table, frame), bodyColours))];

        return MotherBrainRainbowPaletteFile.Write(new MotherBrainRainbowPaletteDocument
        {
            Version = MotherBrainRainbowPaletteFile.Version,
            Rainbow = Frames(MotherBrainSourceDefinitions.Palettes.RainbowPointerTable,
                MotherBrainRainbowPaletteFile.RainbowFrameCount, MotherBrainRainbowPaletteGeometry.ColorCount),
            ToGrey = Frames(MotherBrainSourceDefinitions.Palettes.DrainedToGreyPointerTable,
                MotherBrainRainbowPaletteGeometry.GreyFrameCount, MotherBrainRainbowPaletteGeometry.DrainedColors),
            FromGrey = Frames(MotherBrainSourceDefinitions.Palettes.RevivalFromGreyPointerTable,
                MotherBrainRainbowPaletteGeometry.GreyFrameCount, MotherBrainRainbowPaletteGeometry.RevivalColors),
            FakeDeathToGrey = [.. Enumerable.Range(0, MotherBrainRainbowPaletteGeometry.GreyFrameCount).Select(frame =>
                Read(Pointed(MotherBrainSourceDefinitions.Palettes.FakeDeathToGreyPointerTable, frame), MotherBrainRainbowPaletteGeometry.FakeDeathColors))],
            Normal = new()
            {
                Body = Read(MotherBrainSourceDefinitions.Palettes.NormalBrainColors, MotherBrainRainbowPaletteGeometry.ColorCount),
                Legs = Read(MotherBrainSourceDefinitions.Palettes.NormalRearLegColors, MotherBrainRainbowPaletteGeometry.BackLegCount),
            },
        });
    }
}
