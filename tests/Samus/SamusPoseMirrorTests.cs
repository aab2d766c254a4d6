/*
 * Checks the left–right pose mirror: paired poses swap, poses outside any pair map to themselves,
 * and each pair's no-input fallbacks mirror each other.
 */
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Tests.Samus;

public class SamusPoseMirrorTests
{
    [Fact]
    public void PairedPosesSwapSidesAndUnpairedPosesStay()
    {
        Assert.Equal(SamusPoseId.FacingLeftNormalPose, SamusPoseMirror.Of(SamusPoseId.FacingRightNormalPose));
        Assert.Equal(SamusPoseId.XrayingCrouchingRightPose, SamusPoseMirror.Of(SamusPoseId.XrayingCrouchingLeftPose));
        Assert.Equal(SamusPoseId.ForwardFacingPowerSuitPose, SamusPoseMirror.Of(SamusPoseId.ForwardFacingPowerSuitPose));
        // Mirroring twice must return the first pose of every pair, so each pair maps both ways.
        Assert.All(SamusPoseMirrorDefinitions.Pairs, pair => Assert.Equal(pair.First, SamusPoseMirror.Of(SamusPoseMirror.Of(pair.First))));
    }

    [Fact]
    public void PairedPosesFallBackWithoutInputToMirroredPoses()
    {
        // A turn left to right, crouched and aiming up, settles crouching right as its mirror
        // settles crouching left.
        Assert.All(SamusPoseMirrorDefinitions.Pairs, pair => Assert.Equal(
            SamusPoseMirror.Of(SamusPoseTraits.Of(pair.First).NoInput.From(pair.First)),
            SamusPoseTraits.Of(pair.Second).NoInput.From(pair.Second)));
    }
}
