/*
 * Four internal bomb-jump setup choices, where ForwardJump, as value 0, is the default.
 */
namespace SuperMetroid.Core.Samus.Poses;

internal enum SamusBombJumpSetup
{
    ForwardJump,
    ForwardJumpUnlessTimeFrozen,
    KeepPose,
    TurnedDown
}
