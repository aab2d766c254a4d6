/*
 * Holds the fixed numbers for the bridge collapse in the Crocomire fight. These are room-pixel
 * positions for the collapse, the dust and the approach stages; update intervals and depths; and
 * the sink and rise motion limits in fixed-point form. A second class holds the X positions of the
 * falling bridge fragments. Every value is static and read-only, so callers can read them in any
 * order.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Spatial;

internal static partial class CrocomireBridgeCollapseDefinitions
{
    internal const int CollapseStartX = 0x640;
    internal const int SinkingReachY = 0x10;
    internal const int SinkHiddenRowDepth = 0x120;

    internal const int ApproachStartX = 0x600;
    /// <summary>
    /// Dust and approach positions step right by this width from ApproachStartX: for example, the
    /// third entry sits at 0x600 + 2 × 0x10 = 0x620.
    /// </summary>
    internal const int ApproachStageWidth = 0x10;

    internal const int DustY = 0xB0;
    internal const int LowDustY = 0xC0;
    internal const int AcidSoundInterval = 0x20;
    internal const int SunkenY = 0x118;
    internal const int RisenY = 0xDA;
    internal const int SubmergedPauseUpdates = 0x31;
    internal const int MeltRowHeight = 0x10;
    internal const int AcidSmokeInterval = 0x06;
    internal const int AcidSmokeDepth = 0x10;

    /// <summary>
    /// Seven puffs from 0x600 to 0x660: the first four alternate between DustY and the lower
    /// LowDustY, and the last three all sit at LowDustY.
    /// </summary>
    internal static IReadOnlyList<Position16<RoomPixels>> CollapseDust { get; } =
    [
        new(ApproachStartX, DustY),
        new(ApproachStartX + ApproachStageWidth, LowDustY),
        new(ApproachStartX + (ApproachStageWidth * 2), DustY),
        new(ApproachStartX + (ApproachStageWidth * 3), LowDustY),
        new(ApproachStartX + (ApproachStageWidth * 4), LowDustY),
        new(ApproachStartX + (ApproachStageWidth * 5), LowDustY),
        new(ApproachStartX + (ApproachStageWidth * 6), LowDustY)
    ];

    /// <summary>
    /// The sink values are fractions of a pixel: 1/32 to start, 7/512 per increment and a 3/16 cap,
    /// with speed capped separately at 3 pixels.
    /// </summary>
    internal static readonly SignedSixteenSixteen SinkStartingAcceleration =
        SignedSixteenSixteen.FromPixelFraction(1, 32);

    internal static readonly SignedSixteenSixteen SinkAccelerationIncrement =
        SignedSixteenSixteen.FromPixelFraction(7, 512);

    internal static readonly SignedSixteenSixteen MaximumSinkAcceleration =
        SignedSixteenSixteen.FromPixelFraction(3, 16);

    internal static readonly SignedEightEight MaximumSinkSpeed = SignedEightEight.FromPixels(3);

    internal static readonly SignedSixteenSixteen RiseAccelerationIncrement =
        SignedSixteenSixteen.FromPixelFraction(1, 256);

    internal static readonly SignedSixteenSixteen MaximumRiseAcceleration =
        SignedSixteenSixteen.FromPixelFraction(31, 256);

    internal static readonly SignedEightEight RiseSpeedAfterStalling =
        SignedEightEight.FromPixelFraction(255, 256);

    /// <summary>
    /// Each stage pairs a list of bridge blocks with a dust position: stage 0 has no blocks at
    /// 0x600, stage 1 has the first bridge block at 0x620, and stage 2 has the two blocks one and
    /// two to its right at 0x630.
    /// </summary>
    internal static IReadOnlyList<CrocomireBridgeApproachStage> ApproachStages { get; } =
    [
        new([], new Position16<RoomPixels>(ApproachStartX, DustY)),
        new(
            [CrocomireArenaDefinitions.BridgeFirstBlock],
            new Position16<RoomPixels>(ApproachStartX + (2 * ApproachStageWidth), DustY)),
        new(
            [CrocomireArenaDefinitions.BridgeFirstBlock + new Offset16<RoomBlocks>(1, 0),
                CrocomireArenaDefinitions.BridgeFirstBlock + new Offset16<RoomBlocks>(2, 0)],
            new Position16<RoomPixels>(ApproachStartX + (3 * ApproachStageWidth), DustY))
    ];
}

internal static partial class CrocomireBridgeFragmentDefinitions
{
    /// <summary>
    /// The 11 positions cover 0x710 to 0x7B0 in steps of 0x10, each used once, but they are not in
    /// X order, so a fragment's index alone sets its X.
    /// </summary>
    private static readonly ImmutableArray<int> CrumbleXPositions = ImmutableCollectionsMarshal.AsImmutableArray([
        0x780, 0x730, 0x790, 0x740, 0x7B0, 0x760, 0x7A0, 0x770, 0x710, 0x750, 0x720
    ]);

    internal const int Y = 0xBB;
    internal static readonly SignedEightEight Gravity = SignedEightEight.FromPixelFraction(3, 32);
    internal static readonly SignedEightEight SlowestFall = SignedEightEight.FromPixelFraction(1, 4);

    internal static int FragmentCount => CrumbleXPositions.Length;

    /// <summary>
    /// The index is checked by Ensure.BetweenInclusive against 0 and FragmentCount - 1 (here 10)
    /// before the lookup, so XPosition(0) gives 0x780.
    /// </summary>
    internal static int XPosition(int fragment) =>
        CrumbleXPositions[Ensure.BetweenInclusive(0, FragmentCount - 1, fragment, nameof(fragment))];
}
