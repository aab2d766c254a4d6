using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Transcribes both grapple beam-bloom placement tables from the banks the game reads.</summary>
public static partial class GrappleFlarePlacementExtractor
{
    /// <summary>
    /// Reads both grapple bloom placement tables out of the cartridge and renders them as a
    /// <see cref="ChargeFlarePlacementFile"/>. Every value is read from the cartridge's own banks, so a changed cartridge changes the
    /// extraction.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        var offsets = new Dictionary<string, ChargeFlareOffset>();
        foreach (var placement in ChargeFlarePlacements.Placements(ChargeFlareSource.Grapple))
        {
            // Running placements read the running tables. Every other placement reads the default
            // tables.
            var origins = placement.Running ? SamusSourceDefinitions.GrappleRunningFlareX : SamusSourceDefinitions.GrappleDefaultFlareX;
            var heights = placement.Running ? SamusSourceDefinitions.GrappleRunningFlareY : SamusSourceDefinitions.GrappleDefaultFlareY;
            var row = SamusProjectileDirectionCodec.FlarePlacementRow(placement.Aim);
            // Add throws if two placements share a key.
            offsets.Add(ChargeFlarePlacementFile.Key(placement), new ChargeFlareOffset
            {
                X = (short)bus.ReadWordFixedBank(origins.Value + row * 2),
                Y = (short)bus.ReadWordFixedBank(heights.Value + row * 2),
            });
        }
        return ChargeFlarePlacementFile.Write(new ChargeFlarePlacementDocument
        {
            Version = ChargeFlarePlacementFile.Version,
            Offsets = offsets,
        });
    }
}
