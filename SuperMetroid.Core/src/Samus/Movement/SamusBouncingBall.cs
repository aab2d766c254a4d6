namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus bouncing ball: MorphBall, SpringBall.
/// </summary>
public enum SamusBouncingBall
{
    MorphBall,
    SpringBall,
}
