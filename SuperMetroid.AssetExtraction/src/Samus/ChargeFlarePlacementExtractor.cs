using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Extracts charge-flare tile offsets from the named SM source label.</summary>
public static partial class ChargeFlarePlacementExtractor
{
    public const string FileName = "charge-flare-placement.json";

    /// <summary>
    /// Writes one offset per placement of the muzzle source under the same key that Load looks up, so
    /// the written set matches what Load checks for.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        var offsets = new Dictionary<string, ChargeFlareOffset>();
        foreach (var placement in ChargeFlarePlacements.Placements(ChargeFlareSource.Muzzle))
        {
            int running = placement.Running
                ? SamusSourceDefinitions.ChargeFlareRunningXOffsets.Value
                : SamusSourceDefinitions.ChargeFlareDefaultXOffsets.Value;
            int runningY = placement.Running
                ? SamusSourceDefinitions.ChargeFlareRunningYOffsets.Value
                : SamusSourceDefinitions.ChargeFlareDefaultYOffsets.Value;
            // Table entries are 16-bit words, so row 3 reads at base + 6 in both the X and Y
            // tables. Each word is then reinterpreted as a signed offset.
            int row = SamusProjectileDirectionCodec.FlarePlacementRow(placement.Aim);
            // Add throws if two placements produce the same key, so extraction fails rather than
            // losing an entry.
            offsets.Add(ChargeFlarePlacementFile.Key(placement), new()
            {
                X = (short)RomDataReader.ReadWordFixedBank(bus, running + row * 2),
                Y = (short)RomDataReader.ReadWordFixedBank(bus, runningY + row * 2)
            });
        }

        return ChargeFlarePlacementFile.Write(new() { Version = ChargeFlarePlacementFile.Version, Offsets = offsets });
    }
}
