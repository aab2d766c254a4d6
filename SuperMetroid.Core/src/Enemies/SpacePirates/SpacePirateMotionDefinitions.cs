using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// The Space Pirate's subpixel motion constants and walking leads, every figure
/// read off the disassembly rather than a rounded assumption.
/// </summary>
internal static partial class SpacePirateMotionDefinitions
{
    /// <summary>The wall detection band: 32 pixels above the enemy position.</summary>
    internal const int WallDetectionBand = 32;

    /// <summary>The forward recheck's lateral distance: 11 pixels from the centre.</summary>
    internal const int WallSnapForwardFrom = 11;

    /// <summary>The wall laser's 16-pixel vertical muzzle height.</summary>
    internal const int WallLaserMuzzleAbove = 16;

    /// <summary>The wall jump's two preset angles and their shared clockwise gyration.</summary>
    internal static WallSpacePirateJump SlowWallJump { get; } = new(
        LeftTarget: RotationAngle.FromSteps(190), RightTarget: RotationAngle.FromSteps(66),
        TurnPerUpdate: RotationAngle.FromSteps(2));

    /// <summary>
    /// The fast jump turns twice as many steps per frame as the slow one, and each of its end
    /// angles lies two steps further out.
    /// </summary>
    internal static WallSpacePirateJump FastWallJump { get; } = new(
        LeftTarget: RotationAngle.FromSteps(192), RightTarget: RotationAngle.FromSteps(64),
        TurnPerUpdate: RotationAngle.FromSteps(4));

    /// <summary>The walking range: the 128-pixel activation radius, the 32-pixel flinch reach, and the 16-pixel firing band.</summary>
    internal const int NinjaActivationDistance = 128;
    /// <summary>
    /// NinjaFlinchDistance and NinjaMidpointTriggerDistance are both 32 but are kept apart so
    /// either can change alone.
    /// </summary>
    internal const int NinjaFlinchDistance = 32;
    internal const int NinjaMidpointTriggerDistance = 32;
    internal const int NinjaKickDistance = 40;
    internal const int WalkingFiringBand = 16;
    /// <summary>
    /// Equal to NinjaFlinchDistance, but a separate value for the walking pirate.
    /// </summary>
    internal const int WalkingFlinchReach = 32;
    internal const int WalkingLaserMuzzleAhead = 24;

    /// <summary>The ground probe's 1-pixel lateral advance on each ledge.</summary>
    internal static SignedSixteenSixteen WalkingGroundProbeStep { get; } = SignedSixteenSixteen.FromWholePixels(1);
    /// <summary>
    /// The two ledge probes differ by one pixel: 17 on the left, 16 on the right. They are not
    /// mirrored values.
    /// </summary>
    internal const int WalkingLeftLedgeProbe = 17;
    internal const int WalkingRightLedgeProbe = 16;

    /// <summary>The walking steps: 7/32 of a pixel rightward, and one subpixel more than its negation leftward.</summary>
    internal static SignedSixteenSixteen WalkingRightStep { get; } = SignedSixteenSixteen.FromPixelFraction(7, 32);
    /// <summary>
    /// The right step is 7/32 px, which is 14336/65536. The left step is therefore -14337/65536, so
    /// walking left moves one subpixel further per step than walking right.
    /// </summary>
    internal static SignedSixteenSixteen WalkingLeftStep { get; } = -WalkingRightStep - SignedSixteenSixteen.FromPixelFraction(1, 65536);

    /// <summary>The walking laser's slow and fast advances per frame.</summary>
    internal const int WalkingSlowLaserStep = 2;
    /// <summary>
    /// The fast laser advances twice the slow one's distance per frame.
    /// </summary>
    internal const int WalkingFastLaserStep = 4;

    /// <summary>The Gold Ninja phase's diving start speed and per-frame speed changes.</summary>
    internal static SignedEightEight NinjaDiveStartSpeed { get; } = SignedEightEight.FromPixels(6);
    /// <summary>
    /// A 6-pixel start speed is 48 of these eighth-pixel changes, or 24 of the quarter-pixel dive
    /// changes.
    /// </summary>
    internal static SignedEightEight NinjaSpinSpeedChange { get; } = SignedEightEight.FromPixelFraction(1, 8);
    internal static SignedEightEight NinjaDiveSpeedChange { get; } = SignedEightEight.FromPixelFraction(1, 4);
    internal const int NinjaDiveStep = 5;
    internal const int NinjaReturnStep = 2;
    internal const int NinjaSpinClimbStep = 2;

    /// <summary>The landing dust's 8-pixel spread.</summary>
    internal const int NinjaLandingDustSpread = 8;
    /// <summary>The landing dust's 28-pixel drop.</summary>
    internal const int NinjaLandingDustDrop = 28;

    /// <summary>The claw's outbound speed.</summary>
    internal static ReturningClawSpeed NinjaClawLaunchSpeed { get; } = ReturningClawSpeed.FromPixels(8);
}
