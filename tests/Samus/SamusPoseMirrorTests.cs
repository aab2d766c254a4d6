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
        // Mirroring twice must give back the starting pose for every listed pair, so no pair may
        // map one way only.
        Assert.All(SamusPoseMirrorDefinitions.Pairs, pair => Assert.Equal(pair.First, SamusPoseMirror.Of(SamusPoseMirror.Of(pair.First))));
    }
}
