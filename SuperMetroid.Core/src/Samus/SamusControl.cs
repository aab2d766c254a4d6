using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Game-wide Samus control state: the current input and movement mode.
/// </summary>
[StateGraph]
internal sealed partial class SamusControl : IRoomSamusControl
{
    /// <summary>
    /// Samus's current control case.
    /// </summary>
    public SamusControlMode Mode { get; private set; } =
        SamusControlMode.Normal;

    /// <summary>
    /// Whether physical input is currently unavailable.
    /// </summary>
    public bool InputLocked => Mode.Input == SamusInputMode.Locked;

    /// <summary>
    /// Lock Samus at her current spot, no input, no movement.
    /// </summary>
    public void LockStationary()
    {
        // Unlike LockOutPlayer, this overwrites whatever lock is current.
        Install(SamusInputMode.Locked, SamusMovementMode.ScriptLocked);
    }

    /// <summary>
    /// Restore normal control.
    /// </summary>
    public void Unlock()
    {
        // Replaces the whole mode no matter which lock set it. Locks do not nest, so one call
        // undoes any of them.
        Mode = SamusControlMode.Normal;
    }

    /// <summary>
    /// Lock the player out (input only) but keep her physics simulating.
    /// Does nothing if input is already locked.
    /// </summary>
    public void LockOutPlayer()
    {
        // Keeps any lock already in place, along with its movement mode, so this never turns a
        // station, pickup, gunship or beam lock into plain Locked.
        if (InputLocked)
        {
            return;
        }

        Install(SamusInputMode.Locked, SamusMovementMode.Locked);
    }

    /// <summary>
    /// Lock Samus onto a refill station. No physics, no input.
    /// </summary>
    public void LockAtStation()
    {
        Install(SamusInputMode.Locked, SamusMovementMode.RefillStation);
    }

    /// <summary>
    /// Unpausing drops a player refilling at a station back to normal control.
    /// </summary>
    public void ReleaseRefillStationOnUnpause()
    {
        // Only the station lock is released. Every other lock survives an unpause.
        if (Mode.Movement == SamusMovementMode.RefillStation)
        {
            Unlock();
        }
    }

    /// <summary>
    /// Lock Samus for a suit pickup.
    /// </summary>
    public void LockForSuitPickup()
    {
        Install(SamusInputMode.Locked, SamusMovementMode.SuitPickup);
    }

    public void EnterGunship()
    {
        Install(SamusInputMode.Locked, SamusMovementMode.Gunship);
    }

    /// <summary>
    /// Lock Samus for the rainbow beam sequence.
    /// </summary>
    public void LockForRainbowBeam()
    {
        Install(SamusInputMode.Locked, SamusMovementMode.RainbowBeam);
    }

    private void Install(
           SamusInputMode input,
           SamusMovementMode movement)
    {
        // Input and movement are always set together, so the mode never keeps half of an earlier
        // lock.
        Mode = new SamusControlMode(input, movement);
    }
}
