/*
 * Tuning constants for crystal flash: admission, ammunition-to-energy conversion, raise timing and
 * settle step.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

internal static partial class CrystalFlashDefinitions
{
    /// <summary>
    /// Exclusive bound, so admission needs energy of 50 or less.
    /// </summary>
    public const int AdmittingEnergyBelow = 51;
    public const int AmmunitionPerKind = 10;
    public const int EnergyPerAmmunition = 50;
    public const int RaiseUpdates = 10;
    public const int RaiseStep = 2;
    public const int PhasePictureHold = 3;

    internal static Offset16<RoomPixels> SettleStep { get; } = new(0, 1);
}
