using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Domain-to-native presentation identities for pause reserve-tank cells.</summary>
internal static partial class PauseReserveTankVisualWords
{
    /// <summary>
    /// Empty alone sits at 0x1B. The other nine run contiguously from 0x1F to 0x27, so 0x1C to 0x1E
    /// map to no visual.
    /// </summary>
    internal static readonly NativeWordIdentities<PauseReserveTankVisual> Ordinals = new(
        new Dictionary<PauseReserveTankVisual, ushort>
        {
            [PauseReserveTankVisual.Empty] = 0x1B,
            [PauseReserveTankVisual.QuarterFilled] = 0x1F,
            [PauseReserveTankVisual.HalfFilled] = 0x20,
            [PauseReserveTankVisual.ThreeQuartersFilled] = 0x21,
            [PauseReserveTankVisual.FullyFilled] = 0x22,
            [PauseReserveTankVisual.ReserveInactive] = 0x23,
            [PauseReserveTankVisual.Active] = 0x24,
            [PauseReserveTankVisual.AutoSelectInactive] = 0x25,
            [PauseReserveTankVisual.AutoSelectActive] = 0x26,
            [PauseReserveTankVisual.ExplicitSelectActive] = 0x27
        });
}
