/*
 * Sets out what room objects may read and change on Samus: her position and radius, energy and
 * ammunition with their maximums, beam and equipment flags, invincibility timer and movement
 * state, plus three actions.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms;

/// <summary>
/// What a room's objects read and change of Samus: her place, her energy and ammunition, her
/// equipment, and her control.
/// </summary>
public interface IRoomSamus
{
    FixedPosition<RoomPixels> Position { get; set; }
    Extent16<RoomPixels> Radius { get; }
    int Health { get; set; }
    int MaxHealth { get; set; }
    int MaxReserveEnergy { get; set; }
    ReserveTankMode ReserveTankMode { get; set; }
    int Missiles { get; set; }
    int MaxMissiles { get; set; }
    int SuperMissiles { get; set; }
    int MaxSuperMissiles { get; set; }
    int PowerBombs { get; set; }
    int MaxPowerBombs { get; set; }
    SamusBeamFlags EquippedBeams { get; set; }
    SamusBeamFlags CollectedBeams { get; set; }
    SamusEquipmentFlags EquippedItems { get; set; }
    SamusEquipmentFlags CollectedItems { get; set; }
    WrappingCountdown InvincibilityTimer { get; set; }
    /// <summary>
    /// Control is internal, so only code in this assembly can read it; every other member is
    /// public.
    /// </summary>
    internal IRoomSamusControl Control { get; }
    bool IsShinesparking { get; }
    bool IsActivelySpeedBoosting { get; }

    /// <summary>
    /// ClearBeamCharge, FaceForward and TakePeriodicDamage are the only actions; every other change
    /// goes through the settable properties.
    /// </summary>
    void ClearBeamCharge();

    void FaceForward();

    void TakePeriodicDamage(EnergyAmount damage);
}
