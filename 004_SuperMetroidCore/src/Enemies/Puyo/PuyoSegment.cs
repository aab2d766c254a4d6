namespace SuperMetroid.Core.Enemies.Puyo;

internal enum PuyoSegment
{
    AirborneFastApproaching,
    AirborneFastLeaving,
    AirborneMediumApproaching,
    AirborneMediumLeaving,
    AirborneSlow,
    GroundedFast,
    GroundedMedium,
    GroundedSlow,
    TiltedFarLeft,
    TiltedFarRight,
    TiltedLeft,
    TiltedRight,
    Upright
}
