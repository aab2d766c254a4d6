namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// What the check for a larger pose finds: the pose fits (allowed), Samus keeps the pose she had, or she falls back to crouching.
/// </summary>
public enum LargerPoseCollisionOutcome
{
    Allowed,
    RetainSource,
    CrouchFallback,
    Fits = Allowed,
    Accepted = Allowed,
    Success = Allowed,
    Clear = Allowed,
    NoCollision = Allowed,
}
