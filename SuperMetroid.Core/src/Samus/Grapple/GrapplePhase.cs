namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// What the grapple beam is doing. Inactive (None, Disabled) is the grapple at rest; Connected and Swinging name the locked and swinging connections; the release phases name ReleaseFromSwing.
/// </summary>
public enum GrapplePhase
{
    Inactive,
    Firing,
    ConnectedSwinging,
    ConnectedLocked,
    WallGrab,
    WallGrabRelease,
    CancelPending,
    CancelPendingFromConnectedPose,
    ReleaseFromSwing,
    WallJumping,
    Dropped,
    None = Inactive,
    Disabled = Inactive,
    Connected = ConnectedLocked,
    Swinging = ConnectedSwinging,
    ReleaseTail = ReleaseFromSwing,
    ReleaseTailFromSwingSolidAbove = ReleaseFromSwing,
    ReleaseTailFromSwingSolidBlocked = ReleaseFromSwing,
    ReleasedFalling = ReleaseFromSwing,
    ReleasedJump = ReleaseFromSwing,
}
