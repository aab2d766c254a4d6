namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// The samus death draw: Pose, Explosion, Nothing.
/// </summary>
public enum SamusDeathDraw
{
    Pose,
    Explosion,
    Nothing,
}
