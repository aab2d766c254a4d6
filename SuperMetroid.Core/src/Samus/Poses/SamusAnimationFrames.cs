/*
 * Named frames and places of Samus animations that other code compares against or jumps to. Places
 * are built by calling Place on an animation from SamusAnimationDelayDefinitions, which binds a
 * place name to a segment and frame of that one animation. They can therefore be landed on from
 * other animations through SamusAnimationDelays.Land. The plain frames are only segment and index
 * pairs tied to no animation. All values are static properties set once, when the class first
 * initializes.
 */
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Core.Samus.Poses;

internal static partial class SamusAnimationFrames
{
    /// <summary>
    /// Frame 1 of Main rather than 0, unlike most places here.
    /// </summary>
    internal static SamusAnimationPlace NeutralJumpRise { get; } = SamusAnimationDelayDefinitions
        .NeutralJumpAndWindupAnimation.Place(SamusAnimationPlaceName.NeutralJumpRise, SamusAnimationSegmentName.Main,
            1);

    internal static SamusAnimationPlace SpaceJumpSpinStart { get; } = SamusAnimationDelayDefinitions
        .SpaceJumpAnimation.Place(SamusAnimationPlaceName.SpaceJumpSpinStart, SamusAnimationSegmentName.SpinStart, 0);

    /// <summary>
    /// A place in the middle of the Spin segment, at frame 7, rather than at its start.
    /// </summary>
    internal static SamusAnimationPlace SpaceJumpSpinMiddle { get; } = SamusAnimationDelayDefinitions
        .SpaceJumpAnimation.Place(SamusAnimationPlaceName.SpaceJumpSpinMiddle, SamusAnimationSegmentName.Spin, 7);

    internal static SamusAnimationPlace WallJumpOrdinarySpinStart { get; } = SamusAnimationDelayDefinitions
        .WallJumpAnimation.Place(SamusAnimationPlaceName.WallJumpOrdinarySpinStart,
            SamusAnimationSegmentName.OrdinarySpin, 0);

    internal static SamusAnimationPlace WallJumpSpaceJumpSpinStart { get; } = SamusAnimationDelayDefinitions
        .WallJumpAnimation.Place(SamusAnimationPlaceName.WallJumpSpaceJumpSpinStart,
            SamusAnimationSegmentName.SpaceJumpSpin, 0);

    internal static SamusAnimationPlace WallJumpScrewAttackSpinStart { get; } = SamusAnimationDelayDefinitions
        .WallJumpAnimation.Place(SamusAnimationPlaceName.WallJumpScrewAttackSpinStart,
            SamusAnimationSegmentName.ScrewAttackSpin, 0);

    internal static SamusAnimationPlace SpinJumpWallJumpReady { get; } = SamusAnimationDelayDefinitions
        .SpinJumpAnimation.Place(SamusAnimationPlaceName.SpinJumpWallJumpReady,
            SamusAnimationSegmentName.WallJumpReady, 0);

    internal static SamusAnimationPlace ScrewAttackWallJumpReady { get; } = SamusAnimationDelayDefinitions
        .ScrewAttackAnimation.Place(SamusAnimationPlaceName.ScrewAttackWallJumpReady,
            SamusAnimationSegmentName.WallJumpReady, 0);

    internal static SamusAnimationPlace ScrewAttackSpinStart { get; } = SamusAnimationDelayDefinitions
        .ScrewAttackAnimation.Place(SamusAnimationPlaceName.ScrewAttackSpinStart,
            SamusAnimationSegmentName.SpinStart, 0);

    /// <summary>
    /// Bare frame with the same segment and index as FastFallStart, but it carries no animation, so
    /// it cannot be passed where a place is needed.
    /// </summary>
    internal static SamusAnimationFrame FastFall { get; } = new(SamusAnimationSegmentName.FastFall, 0);

    internal static SamusAnimationPlace FastFallStart { get; } = SamusAnimationDelayDefinitions.FallingAnimation.Place(
        SamusAnimationPlaceName.FastFallStart, SamusAnimationSegmentName.FastFall, 0);

    internal static SamusAnimationFrame ZebesAppearance { get; } = new(SamusAnimationSegmentName.Appearance, 0);

    internal static SamusAnimationFrame CrystalFlashGlow { get; } = new(SamusAnimationSegmentName.Glow, 0);

    internal static SamusAnimationFrame CrystalFlashFinish { get; } = new(SamusAnimationSegmentName.Finish, 0);

    /// <summary>
    /// Shares the level aim frame of the x-ray scope, so changing that definition moves this frame
    /// too.
    /// </summary>
    internal static SamusAnimationFrame XrayActivation { get; } = XrayScopeDefinitions.Aims.Level;

    /// <summary>
    /// Bound to no animation, so it means Main frame 2 of whichever animation it is used with.
    /// </summary>
    internal static SamusAnimationFrame TurnEnd { get; } = new(SamusAnimationSegmentName.Main, 2);

    internal static SamusAnimationFrame RunFirstFootContact { get; } = new(SamusAnimationSegmentName.Run, 2);

    /// <summary>
    /// The second foot contact comes five frames after the first, both in the Run segment.
    /// </summary>
    internal static SamusAnimationFrame RunSecondFootContact { get; } = new(SamusAnimationSegmentName.Run, 7);
}
