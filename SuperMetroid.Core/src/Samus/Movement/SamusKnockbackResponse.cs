namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus knockback response: Ball, Upright, Refused, GlitchBall.
/// </summary>
public enum SamusKnockbackResponse
{
    Ball,
    Upright,
    Refused,
    GlitchBall,
}
