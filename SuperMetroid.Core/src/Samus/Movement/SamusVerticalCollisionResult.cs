namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus vertical collision result: None, Landed, WallJump, Falling, FallingAfterCeilingHit.
/// </summary>
public enum SamusVerticalCollisionResult
{
    None,
    Landed,
    WallJump,
    Falling,
    FallingAfterCeilingHit,
}
