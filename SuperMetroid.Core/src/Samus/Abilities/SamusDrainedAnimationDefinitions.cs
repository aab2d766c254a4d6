/*
 * Gathers the fixed poses, timer values and named animation places that the drained sequence
 * forces Samus into. Every place except ReleaseStandingFrame comes from the drained crouching-left
 * animation. ReleaseStandingFrame comes from the drained standing-left animation. Each place is
 * built by Place from a place name, a segment name and an index within that segment.
 * SamusDrainedState pairs these places with the timers when it sets a frame or a pose.
 */
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Names the individual frames in SM's gradual power-suit drain animation.
/// </summary>
internal static partial class SamusDrainedAnimationDefinitions
{
    internal const SamusPoseId GetUpPose = SamusPoseId.DrainedCrouchingLeftPose;
    /// <summary>
    /// SetupForRainbowBeam puts Samus into this pose, and HoldsRainbowBeamKnockback compares the
    /// current pose against it.
    /// </summary>
    internal const SamusPoseId RainbowBeamKnockbackPose = SamusPoseId.KnockbackLeftPose;
    /// <summary>
    /// Used only when TryStepFalling lands Samus on LandingFrame.
    /// </summary>
    internal const int LandingTimer = 8;
    /// <summary>
    /// Every SetAnimationFrameFromMovementOwner call in SamusDrainedState passes this value, except
    /// the landing one.
    /// </summary>
    internal const int SetFrameTimer = 1;
    /// <summary>
    /// CrouchDrained passes this with PutCrouchingFrame. PutStanding uses the equal
    /// PutStandingTimer with the start of the normal standing animation.
    /// </summary>
    internal const int PutCrouchingTimer = 16;
    internal const int PutStandingTimer = 16;

    /// <summary>
    /// RunGetUpCheck ignores Up in the able-to-stand case until the animation has reached this
    /// first frame of the Held segment.
    /// </summary>
    internal static SamusAnimationPlace AbleToStandFirstFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedAbleToStandFirst,
        SamusAnimationSegmentName.Held,
        0);

    /// <summary>
    /// AbleToStandFrame, RainbowStopFrame and ReleaseCrouchingFrame all point at index 3 of
    /// HeldReturn and differ only by place name.
    /// </summary>
    internal static SamusAnimationPlace AbleToStandFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedAbleToStand,
        SamusAnimationSegmentName.HeldReturn,
        3);

    /// <summary>
    /// This place and UnableToStandLastFrame bound the window in which Up is accepted when Samus
    /// cannot stand. The window runs from Held index 0 up to and including HeldReturn index 1.
    /// </summary>
    internal static SamusAnimationPlace UnableToStandFirstFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedUnableToStandFirst,
        SamusAnimationSegmentName.Held,
        0);

    internal static SamusAnimationPlace UnableToStandLastFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedUnableToStandLast,
        SamusAnimationSegmentName.HeldReturn,
        1);

    /// <summary>
    /// An accepted press in the unable-to-stand window jumps the animation to StandUp index 4.
    /// </summary>
    internal static SamusAnimationPlace UnableToStandFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedUnableToStand,
        SamusAnimationSegmentName.StandUp,
        4);

    internal static SamusAnimationPlace HyperBeamAcquisitionFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedHyperBeamAcquisition,
        SamusAnimationSegmentName.FailedStandEnd,
        2);

    internal static SamusAnimationPlace RainbowStopFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedRainbowStop,
        SamusAnimationSegmentName.HeldReturn,
        3);

    internal static SamusAnimationPlace LandingFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedLanding,
        SamusAnimationSegmentName.Landing,
        0);

    internal static SamusAnimationPlace ReleaseCrouchingFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedReleaseCrouching,
        SamusAnimationSegmentName.HeldReturn,
        3);

    /// <summary>
    /// This is the only place taken from the standing animation. Release uses it when Samus's pose
    /// is in the drained standing family.
    /// </summary>
    internal static SamusAnimationPlace ReleaseStandingFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedStandingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedReleaseStanding,
        SamusAnimationSegmentName.Breathe,
        4);

    /// <summary>
    /// LetFall starts the collapse at index 2 of the Collapse segment, not at its beginning.
    /// </summary>
    internal static SamusAnimationPlace FallInitialFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedFallInitial,
        SamusAnimationSegmentName.Collapse,
        2);

    internal static SamusAnimationPlace PutCrouchingFrame
    {
        get;
    } = SamusAnimationDelayDefinitions.DrainedCrouchingLeftAnimation.Place(
        SamusAnimationPlaceName.DrainedPutCrouching,
        SamusAnimationSegmentName.Held,
        0);
}
