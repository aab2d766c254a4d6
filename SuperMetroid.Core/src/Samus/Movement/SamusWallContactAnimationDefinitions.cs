using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Movement;

[StateGraph]
internal static partial class SamusWallContactAnimationDefinitions
{
    /// <summary>
    /// Get the rewind frame a screw attack falls back to on wall contact.
    /// </summary>
    internal static SamusAnimationPlace ScrewAttackRewindFrame
    {
        // Each rewind names a frame index inside its animation's Spin segment. Changing the index
        // moves where the spin resumes after touching a wall.
        get;
    } = SamusAnimationDelayDefinitions.ScrewAttackAnimation.Place(SamusAnimationPlaceName.ScrewAttackWallContactRewind, SamusAnimationSegmentName.Spin, 25);

    /// <summary>
    /// Get the rewind frame a spin jump falls back to on wall contact.
    /// </summary>
    internal static SamusAnimationPlace SpinJumpRewindFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.SpinJumpAnimation.Place(SamusAnimationPlaceName.SpinJumpWallContactRewind, SamusAnimationSegmentName.Spin, 9);
}
