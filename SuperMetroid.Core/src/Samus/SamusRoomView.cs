/*
 * Gives room code an IRoomSamus view of a SamusState by forwarding property reads and writes to
 * the wrapped state, so room logic changes Samus's health, ammo, beams and items through this
 * object. Most members are plain pass-throughs. A few others derive answers from the pose or hand
 * work to Samus subsystems such as beam charge and periodic damage.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus;

internal sealed partial class SamusRoomView(SamusState samus) : IRoomSamus
{
    public FixedPosition<RoomPixels> Position { get => samus.Position; set => samus.Position = value; }
    /// <summary>
    /// Radius is read-only here and comes from the kinematics, so room code cannot change it
    /// through this view.
    /// </summary>
    public Extent16<RoomPixels> Radius => samus.Kinematics.Radius;
    public int Health { get => samus.Health; set => samus.Health = value; }
    public int MaxHealth { get => samus.MaxHealth; set => samus.MaxHealth = value; }
    public int MaxReserveEnergy { get => samus.MaxReserveEnergy; set => samus.MaxReserveEnergy = value; }
    public ReserveTankMode ReserveTankMode { get => samus.ReserveTankMode; set => samus.ReserveTankMode = value; }
    public int Missiles { get => samus.Missiles; set => samus.Missiles = value; }
    public int MaxMissiles { get => samus.MaxMissiles; set => samus.MaxMissiles = value; }
    public int SuperMissiles { get => samus.SuperMissiles; set => samus.SuperMissiles = value; }
    public int MaxSuperMissiles { get => samus.MaxSuperMissiles; set => samus.MaxSuperMissiles = value; }
    public int PowerBombs { get => samus.PowerBombs; set => samus.PowerBombs = value; }
    public int MaxPowerBombs { get => samus.MaxPowerBombs; set => samus.MaxPowerBombs = value; }
    public SamusBeamFlags EquippedBeams { get => samus.EquippedBeams; set => samus.EquippedBeams = value; }
    public SamusBeamFlags CollectedBeams { get => samus.CollectedBeams; set => samus.CollectedBeams = value; }
    public SamusEquipmentFlags EquippedItems { get => samus.EquippedItems; set => samus.EquippedItems = value; }
    public SamusEquipmentFlags CollectedItems { get => samus.CollectedItems; set => samus.CollectedItems = value; }
    /// <summary>
    /// Only the beam charge count is exposed as an action; room code never sees the charge state
    /// itself.
    /// </summary>
    public void ClearBeamCharge() => samus.BeamCharge.ClearCount();
    public WrappingCountdown InvincibilityTimer { get => samus.InvincibilityTimer; set => samus.InvincibilityTimer = value; }
    public IRoomSamusControl Control => samus.Control;

    /// <summary>
    /// Worked out from the current pose each time it is read rather than stored.
    /// </summary>
    public bool IsShinesparking => SamusPoseMetadata.IsShinesparkPose(samus.Pose);
    public bool IsActivelySpeedBoosting => samus.HorizontalSpeed.IsActivelySpeedBoosting;

    /// <summary>
    /// Hands the whole SamusState to SamusPoseMetadata rather than changing properties through this
    /// view.
    /// </summary>
    public void FaceForward()
        => SamusPoseMetadata.ApplyForwardFacingPoseSetup(samus);

    /// <summary>
    /// Damage goes into the PeriodicDamage accumulator and is not subtracted from Health here.
    /// </summary>
    public void TakePeriodicDamage(EnergyAmount damage)
        => samus.PeriodicDamage.Accumulate(damage);
}
