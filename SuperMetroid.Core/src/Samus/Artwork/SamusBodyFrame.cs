/*
 * Pairs a pose with one animation frame and derives a dotted name from them.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Artwork;

public readonly partial record struct SamusBodyFrame(SamusPoseId Pose, SamusAnimationFrame PictureFrame)
{
    /// <summary>
    /// The frame's name comes from the animation chosen for this pose.
    /// </summary>
    public string Name => SamusPoseIdKeys.Installed.Of(Pose) + "." + SamusAnimationDelays.AnimationForPose(Pose).NameOf(PictureFrame);
}
