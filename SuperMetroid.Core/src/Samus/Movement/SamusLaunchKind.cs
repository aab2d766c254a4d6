namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus launch kind: WallJump, Jump.
/// </summary>
public enum SamusLaunchKind
{
    WallJump,
    Jump,
}
