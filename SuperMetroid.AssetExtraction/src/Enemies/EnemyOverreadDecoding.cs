using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Reads the bytes a behavior reaches past a retail table or past its entry's own first use.</summary>
internal static partial class EnemyOverreadDecoding
{
    internal static EnemyOverreadDocument Decode(IImportCartridgeSource cartridge) =>
        new(3,
            MagdolliteApexGrowthByPlace(cartridge),
            UnauthoredSparkLaunch(cartridge));

    /// <summary>
    /// Magdollite's apex, by home place: whether its growing instance is at or past the place's first table word
    /// at the peak of a rise. Each place's decoded growth is checked against the rises it can reach in full, so a
    /// divergence between them stays an error.
    /// </summary>
    private static bool[] MagdolliteApexGrowthByPlace(IImportCartridgeSource cartridge)
    {
        // The fastest row, 64, moves 4 whole pixels, so 5 samples cover every rise that reaches
        // full height.
        var reachFullHeightSamples = EnemyLinearSpeedTable.Speed(EnemyLinearSpeedTable.RowCount - 1).WholePixels + 1;
        var grows = new bool[32];
        for (var place = 0; place < grows.Length; place++)
        {
            // Places are 64 bytes apart, so place 1 reads its word at 0xA8AF95.
            var firstTable = CartridgeWordReads.ReadCartridgeWord(cartridge, 0xA8AF55 + place * 64);
            var growing = CartridgeWordReads.SignedWord(108 - firstTable) >= 0;
            for (var sample = 108; sample <= 108 + reachFullHeightSamples; sample++)
            {
                // Every sample from 108 to 113 must give the same result as sample 108, or the
                // place's growth depends on the rise.
                if (CartridgeWordReads.SignedWord(sample - firstTable) >= 0 != growing)
                    throw new InvalidDataException($"Magdollite's apex growth for place {place} differs between rises it can reach full height with.");
            }

            grows[place] = growing;
        }

        return grows;
    }

    /// <summary>
    /// The spark launch drift read from the two words past the authored entries of its table.
    /// </summary>
    private static EnemyOverreadDocument.Drift UnauthoredSparkLaunch(IImportCartridgeSource cartridge)
    {
        var address = 0x86F3F0;
        var speed = CartridgeWordReads.ReadCartridgeWord(cartridge, address);
        var direction = CartridgeWordReads.ReadCartridgeWord(cartridge, address + 2);
        // The first word is the signed whole part and the second word is the other part passed to
        // FromParts.
        return new(SignedSixteenSixteen.FromParts(CartridgeWordReads.SignedWord(speed), direction).Pixels);
    }
}
