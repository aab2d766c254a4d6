/*
 * Two internal enums: a two-member role and nineteen body segments, nine left-facing listed before
 * ten right-facing.
 */
namespace SuperMetroid.Core.Enemies.Animals;

internal enum DachoraRole
{
    Runner,
    SpeedBoostEcho,
}

internal enum DachoraSegment
{
    RunningLeft,
    RunningLeftFast,
    RunningLeftVeryFast,
    IdleLeft,
    PeckLeft,
    RisingFromPecksLeft,
    BlinkLeft,
    EchoLeft,
    FallingLeft,
    RunningRight,
    RunningRightFast,
    RunningRightVeryFast,
    IdleRight,
    PeckRight,
    RisingFromPecksRight,
    BlinkRight,
    /// <summary>
    /// ChargeRight has no left counterpart, so right members after it sit ten above their left
    /// twins (EchoLeft 7, EchoRight 17), while earlier ones sit nine above (BlinkLeft 6, BlinkRight
    /// 15).
    /// </summary>
    ChargeRight,
    EchoRight,
    FallingRight
}
