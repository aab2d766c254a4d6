using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Extracts Mother Brain's death fades (<see cref="MotherBrainDeathColorFile"/>).</summary>
public static partial class MotherBrainDeathColorExtractor
{
    /// <summary>
    /// Each body fade frame's 14 colours at <see cref="MotherBrainSourceDefinitions.Death.BodyFadeColors"/>,
    /// which body and back legs both take (the frame's second span is never read), and each corpse
    /// fade frame's 15 at <see cref="MotherBrainSourceDefinitions.Death.CorpseFadeColors"/>.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        ArgumentNullException.ThrowIfNull(bus);
        return MotherBrainDeathColorFile.Write(new MotherBrainDeathColorDocument
        {
            Version = 3,
            BodyFade = [.. Enumerable.Range(0, MotherBrainDeathColorFile.BodyFadeFrameCount).Select(frame =>
            {
                PaletteRgb5[] colours = CartridgePaletteImporter.ReadRgb5(bus, MotherBrainSourceDefinitions.Death.BodyFadeColors(frame), 14);
                return new MotherBrainBodyColoursDocument { Body = colours, BackLegs = [.. colours] };
            })],
            CorpseFade = [.. Enumerable.Range(0, MotherBrainDeathColorFile.CorpseFadeFrameCount).Select(frame =>
                CartridgePaletteImporter.ReadRgb5(bus, MotherBrainSourceDefinitions.Death.CorpseFadeColors(frame), 15))],
        });
    }
}
