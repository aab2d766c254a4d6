/*
 * Maps each listed Torizo tile page to the 24-bit cartridge address its tiles are read from. The
 * addresses are kept as private constants, so callers see only the lookup.
 */
using SuperMetroid.AssetExtraction.Bosses.Torizo;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class TorizoSourceDefinitions
{
    private const int SharedDeath = 0xAA_B0A5;
    /// <summary>
    /// Statue crumble and the two attack pages are 0x200 bytes apart in bank $AA, as are the golden
    /// attack pages in bank $AF.
    /// </summary>
    private const int StatueCrumble = 0xAA_B279;
    private const int LeftAttack = 0xAA_B479;
    private const int RightAttack = 0xAA_B679;
    private const int GoldenAwakening = 0xAF_E200;
    private const int GoldenLeftAttack = 0xAF_C800;
    private const int GoldenRightAttack = 0xAF_CA00;
    private const int ChozoDebris = 0xAD_B200;
    internal static IReadOnlyDictionary<TorizoTilePage, int> PageSources { get; } =
        new Dictionary<TorizoTilePage, int>
        {
            [TorizoTilePage.SharedDeath] = SharedDeath,
            [TorizoTilePage.StatueCrumble] = StatueCrumble,
            [TorizoTilePage.LeftAttack] = LeftAttack,
            [TorizoTilePage.RightAttack] = RightAttack,
            [TorizoTilePage.GoldenAwakening] = GoldenAwakening,
            [TorizoTilePage.GoldenLeftAttack] = GoldenLeftAttack,
            [TorizoTilePage.GoldenRightAttack] = GoldenRightAttack,
            [TorizoTilePage.ChozoDebris] = ChozoDebris,
        };
}
