using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus;

internal static partial class SamusSpinSound
{
    /// <summary>
    /// Returns the spin-jump / screw-attack / space-jump cue for a
    /// spin-jumping or wall-jumping Samus, or <c>null</c> otherwise.
    /// </summary>
    public static SoundEffectId Select(SamusState samus)
    {
        var movement = SamusPoseMetadata.ReadMovementType(samus);
        // In each case the screw-attack test comes first, so when both it and the space-jump test
        // pass, the SpinJump cue wins. When neither passes, the SpinJump cue plays too.
        return movement switch
        {
            SamusMovementType.WallJumping => samus.AnimationHasReached(SamusAnimationFrames.WallJumpScrewAttackSpinStart)
                ? SamusSound.SpinJump
                : samus.AnimationHasReached(SamusAnimationFrames.WallJumpSpaceJumpSpinStart)
                    ? SamusSound.SpaceJump
                    : SamusSound.SpinJump,
            SamusMovementType.SpinJumping => SamusPoseMetadata.IsScrewAttackPose(samus.Pose) ? SamusSound.SpinJump
                : SamusPoseMetadata.IsSpaceJumpPose(samus.Pose) ? SamusSound.SpaceJump
                : SamusSound.SpinJump,
            _ => null
        };
    }
}
