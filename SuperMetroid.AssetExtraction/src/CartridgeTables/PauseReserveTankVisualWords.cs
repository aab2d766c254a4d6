/*
 * Maps each reserve-tank cell visual to its 16-bit cartridge value through a NativeWordIdentities
 * table.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Domain-to-native presentation identities for pause reserve-tank cells.</summary>
internal static partial class PauseReserveTankVisualWords
{
    /// <summary>
    /// Fill1 to Fill7 run consecutively from 0x21 to 0x27, right after EndCap at 0x20. Empty, at
    /// 0x1B, sits apart from Full at 0x1F.
    /// </summary>
    internal static readonly NativeWordIdentities<PauseReserveTankVisual> Ordinals = new(
        new Dictionary<PauseReserveTankVisual, ushort>
        {
            [PauseReserveTankVisual.Empty] = 0x1B,
            [PauseReserveTankVisual.Full] = 0x1F,
            [PauseReserveTankVisual.EndCap] = 0x20,
            [PauseReserveTankVisual.Fill1] = 0x21,
            [PauseReserveTankVisual.Fill2] = 0x22,
            [PauseReserveTankVisual.Fill3] = 0x23,
            [PauseReserveTankVisual.Fill4] = 0x24,
            [PauseReserveTankVisual.Fill5] = 0x25,
            [PauseReserveTankVisual.Fill6] = 0x26,
            [PauseReserveTankVisual.Fill7] = 0x27
        });
}
