/*
 * Holds the fixed tuning values for Ridley's tail: damage and reach, probe and hip offsets, swing
 * rates, extension speeds, per-facing angle limits and link geometry. Angles are built by turning
 * StraightDown rather than written as raw counts. The base link, the five shaft links and the tip
 * each sit 16 steps further counterclockwise than the one before, running 0, 16 up to 80, then 96.
 */
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyTailDefinitions
{
    internal const int FastNeutralSwingFromX = 112;

    internal const int FloorProbingShaftLinks = 4;

    internal const int CeresTipDamage = 15;

    internal const int NorfairTipDamage = 120;

    internal const int WhipRange = 128;
    /// <summary>
    /// Half of WhipRange, so 128 / 2 gives 64.
    /// </summary>
    internal const int MissileWhipReach = RidleyTailDefinitions.WhipRange / 2;

    internal const int TipTouchReach = 14;

    internal const int TipArmourReach = 14;
    internal const int InnerJointArmourReach = 10;

    /// <summary>
    /// The two floor probes differ only in their second coordinate, 16 against 18 pixels.
    /// </summary>
    internal static readonly Offset16<RoomPixels> TipFloorProbe = new(0, 16);
    internal static readonly Offset16<RoomPixels> ShaftFloorProbe = new(0, 18);
    internal static readonly Offset16<RoomPixels> HipBelowBody = new(0, 16);
    internal static readonly Offset16<RoomPixels> HipBehindBodyFacingLeft = new(32, 0);
    internal static readonly Offset16<RoomPixels> WhipAimOnSamus = new(0, 24);

    /// <summary>
    /// Unlike the stored turns below, PogoSwing returns RidleyTailTurn.None on each read instead of
    /// an OfSteps value.
    /// </summary>
    internal static RidleyTailTurn PogoSwing => RidleyTailTurn.None;
    internal static RidleyTailTurn StandardLinkSpacing { get; } = RidleyTailTurn.OfSteps(16);
    internal static RidleyTailTurn WallSweepLinkSpacing { get; } = RidleyTailTurn.OfSteps(11);
    internal static RidleyTailTurn CarryReleaseLinkSpacing { get; } = RidleyTailTurn.OfSteps(8);
    internal static RidleyTailTurn LeastCurlyLinkSpacing { get; } = RidleyTailTurn.OfSteps(8);
    internal static RidleyTailTurn InitialStagger { get; } = RidleyTailTurn.OfSteps(17);
    /// <summary>
    /// Swing rates in steps are slow 1, fast 2, stab 3 and whip 8, out of 256 to a whole turn.
    /// </summary>
    internal static RidleyTailTurn SlowNeutralSwing { get; } = RidleyTailTurn.OfSteps(1);
    internal static RidleyTailTurn FastNeutralSwing { get; } = RidleyTailTurn.OfSteps(2);
    internal static RidleyTailTurn WhipSwing { get; } = RidleyTailTurn.OfSteps(8);
    internal static RidleyTailTurn StabSwing { get; } = RidleyTailTurn.OfSteps(3);

    internal static SignedEightEight StandardExtensionSpeed { get; } = SignedEightEight.FromPixelFraction(15, 16);
    /// <summary>
    /// Pogo extension is 3/2 pixel against the standard 15/16, which makes it 1.6 times as fast.
    /// </summary>
    internal static SignedEightEight PogoExtensionSpeed { get; } = SignedEightEight.FromPixelFraction(3, 2);
    internal static SignedEightEight ShrinkStep { get; } = SignedEightEight.FromPixelFraction(1, 2);
    internal static SignedEightEight StabDistance { get; } = SignedEightEight.FromPixels(10);
    internal static SignedEightEight BounceDistance { get; } = SignedEightEight.FromPixels(12);

    internal static RidleyTailAngle DownAngle { get; } = RidleyTailAngle.StraightDown;
    /// <summary>
    /// At one whole clockwise turn from straight down, -256 steps, this points the same way as
    /// StraightDown but compares lower, so a clockwise Reaches check against it passes only at or
    /// below -256.
    /// </summary>
    internal static RidleyTailAngle PogoWhipAngle { get; } = RidleyTailAngle.StraightDown.TurnedByWholeTurns(-1);
    internal static SignedEightEight WhipDistance { get; } = SignedEightEight.FromPixels(12);
    /// <summary>
    /// Clockwise limits as step counts are Left -16, Turning -16 (one StandardLinkSpacing) and
    /// Right -64 (four spacings).
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<RidleyFacing, RidleyTailAngle> MinimumClockwiseAngles = new()
    {
        [RidleyFacing.Left] = RidleyTailAngle.StraightDown.TurnedClockwise(16),
        [RidleyFacing.Turning] = RidleyTailAngle.StraightDown.TurnedClockwise(RidleyTailDefinitions.StandardLinkSpacing),
        [RidleyFacing.Right] = RidleyTailAngle.StraightDown.TurnedClockwise(RidleyTailDefinitions.StandardLinkSpacing.Steps * 4),
    };

    /// <summary>
    /// These mirror the clockwise limits: Left and Turning get +64 and Right gets +16, so Left's
    /// span from -16 to 64 is Right's span from -64 to 16 negated.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<RidleyFacing, RidleyTailAngle> MaximumCounterClockwiseAngles = new()
    {
        [RidleyFacing.Left] = RidleyTailAngle.StraightDown.TurnedCounterclockwise(RidleyTailDefinitions.StandardLinkSpacing.Steps * 4),
        [RidleyFacing.Turning] = RidleyTailAngle.StraightDown.TurnedCounterclockwise(RidleyTailDefinitions.StandardLinkSpacing.Steps * 4),
        [RidleyFacing.Right] = RidleyTailAngle.StraightDown.TurnedCounterclockwise(16),
    };

    internal static TrigonometryAngle ForbiddenForwardStart { get; } = new(24);
    internal static TrigonometryAngle ForbiddenForwardEnd { get; } = new(232);

    /// <summary>
    /// The left whip base equals PogoWhipAngle at -256 steps, while the right base is plain
    /// straight down at 0.
    /// </summary>
    internal static RidleyTailAngle LeftWhipTargetBase { get; } = RidleyTailAngle.StraightDown.TurnedByWholeTurns(-1);
    internal static RidleyTailAngle RightWhipTargetBase { get; } = RidleyTailAngle.StraightDown;
    /// <summary>
    /// The base link sits at straight down, 0 steps, with both size values at 2 pixels.
    /// </summary>
    internal static RidleyDrawnTailLinkDefinition BaseLink { get; } = new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(2), SignedEightEight.FromPixels(2), RidleyTailAngle.StraightDown), RidleySupplementalVisualDefinitions.BaseLink);

    /// <summary>
    /// The first value is 8 pixels for every shaft link, while the second shrinks through 24, 24,
    /// 22, 22 and 18.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<RidleyDrawnTailLinkDefinition> ShaftLinks { get; } =
    [
        new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(8), SignedEightEight.FromPixels(24), RidleyTailAngle.StraightDown.TurnedCounterclockwise(16)), RidleySupplementalVisualDefinitions.BaseLink),
        new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(8), SignedEightEight.FromPixels(24), RidleyTailAngle.StraightDown.TurnedCounterclockwise(32)), RidleySupplementalVisualDefinitions.MiddleLink),
        new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(8), SignedEightEight.FromPixels(22), RidleyTailAngle.StraightDown.TurnedCounterclockwise(48)), RidleySupplementalVisualDefinitions.MiddleLink),
        new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(8), SignedEightEight.FromPixels(22), RidleyTailAngle.StraightDown.TurnedCounterclockwise(64)), RidleySupplementalVisualDefinitions.OuterLink),
        new(new RidleyTailLinkDefinition(SignedEightEight.FromPixels(8), SignedEightEight.FromPixels(18), RidleyTailAngle.StraightDown.TurnedCounterclockwise(80)), RidleySupplementalVisualDefinitions.OuterLink),
    ];

    /// <summary>
    /// The tip uses 5 pixels for both values. Unlike the other links, it is a plain
    /// RidleyTailLinkDefinition with no supplemental visual.
    /// </summary>
    internal static RidleyTailLinkDefinition TipLink { get; } = new(SignedEightEight.FromPixels(5), SignedEightEight.FromPixels(5), RidleyTailAngle.StraightDown.TurnedCounterclockwise(96));
}
