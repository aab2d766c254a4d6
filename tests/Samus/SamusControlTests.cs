/*
 * Checks that Samus's control locks are each cleared only by their own release: a player lockout
 * keeps the refill-station movement, and the unpause release also clears the input lock.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Tests.Samus;

public class SamusControlTests
{
    [Fact]
    public void RoomLocksHoldUntilTheirOwnRelease()
    {
        var control = new SamusControl();
        control.LockAtStation();
        // Locking the player out keeps the station lock, and an unpause releases only that lock.
        control.LockOutPlayer();
        Assert.Equal(SamusMovementMode.RefillStation, control.Mode.Movement);
        control.ReleaseRefillStationOnUnpause();
        Assert.False(control.InputLocked);

        control.LockForSuitPickup();
        // The station release changes nothing here because the movement is now the suit pickup, so
        // only Unlock clears it.
        control.ReleaseRefillStationOnUnpause();
        Assert.Equal(new SamusControlMode(SamusInputMode.Locked, SamusMovementMode.SuitPickup), control.Mode);
        control.Unlock();
        Assert.Equal(SamusControlMode.Normal, control.Mode);
    }
}
