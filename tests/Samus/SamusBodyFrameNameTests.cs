/*
 * Checks that a body frame's name is its pose name, a dot, then its animation frame's name, and
 * that the animation resolves that suffix back to the same frame.
 */
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Tests.Samus;

public class SamusBodyFrameNameTests
{
    [Fact]
    public void ABodyFrameIsNamedByPoseThenItsAnimationFrameAndReadsBack()
    {
        var animation = SamusAnimationDelays.AnimationForPose(SamusPoseId.FacingRightNormalPose);

        string name = new SamusBodyFrame(SamusPoseId.FacingRightNormalPose, animation.Start).Name;

        Assert.StartsWith("FacingRightNormalPose.", name);
        Assert.Equal(animation.Start, animation.FrameNamed(name["FacingRightNormalPose.".Length..]));
    }
}
