using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Reads Mother Brain's rainbow and grey palettes (mother-brain-rainbow-palette.json). Each frame
/// table holds a bank $AD pointer a frame to the frame's body colours, its rear-leg colours
/// following them; the fake death's frames hold its few colours alone. Her normal colours are the
/// brain's and the rear legs' sixteen-colour blocks past their transparent colour.
/// </summary>
internal static partial class MotherBrainRainbowPaletteExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        using var stream = new MemoryStream();
        MotherBrainRainbowPaletteFile.Write(stream, new MotherBrainRainbowPaletteDocument
        {
            Version = MotherBrainRainbowPaletteFile.Version,
            Rainbow = Frames(MotherBrainSourceDefinitions.Palettes.RainbowPointerTable, MotherBrainRainbowPaletteFile.RainbowFrames,
                MotherBrainRainbowPaletteGeometry.ColorCount),
            ToGrey = Frames(MotherBrainSourceDefinitions.Palettes.DrainedToGreyPointerTable, MotherBrainRainbowPaletteGeometry.GreyFrameCount,
                MotherBrainRainbowPaletteGeometry.DrainedColors),
            FromGrey = Frames(MotherBrainSourceDefinitions.Palettes.RevivalFromGreyPointerTable, MotherBrainRainbowPaletteGeometry.GreyFrameCount,
                MotherBrainRainbowPaletteGeometry.RevivalColors),
            FakeDeathToGrey = [.. Enumerable.Range(0, MotherBrainRainbowPaletteGeometry.GreyFrameCount).Select(frame =>
                Colours(Pointed(MotherBrainSourceDefinitions.Palettes.FakeDeathToGreyPointerTable, frame), MotherBrainRainbowPaletteGeometry.FakeDeathColors))],
            Normal = new MotherBrainRainbowPaletteFrameDocument
            {
                Body = Colours(MotherBrainSourceDefinitions.Palettes.NormalBrainColors + 2, MotherBrainRainbowPaletteGeometry.ColorCount),
                Legs = Colours(MotherBrainSourceDefinitions.Palettes.NormalRearLegColors + 2, MotherBrainRainbowPaletteGeometry.BackLegCount),
            },
        });
        return stream.ToArray();

        MotherBrainRainbowPaletteFrameDocument[] Frames(int table, int count, int body) =>
            [.. Enumerable.Range(0, count).Select(frame =>
            {
                int address = Pointed(table, frame);
                return new MotherBrainRainbowPaletteFrameDocument
                {
                    Body = Colours(address, body),
                    Legs = Colours(address + body * 2, MotherBrainRainbowPaletteGeometry.BackLegCount),
                };
            })];

        int Pointed(int table, int frame) =>
            MotherBrainSourceDefinitions.Palettes.PaletteBank | RomDataReader.ReadWordFixedBank(bus, table + frame * 2);

        PaletteRgb5[] Colours(int address, int count) => CartridgePaletteImporter.ReadRgb5(bus, address, count);
    }
}
