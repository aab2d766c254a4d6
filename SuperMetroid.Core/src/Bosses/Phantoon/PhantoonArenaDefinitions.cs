/*
 * Holds Phantoon's arena constants: positions and offsets in room pixels, speeds as
 * SignedEightEight values built from pixel amounts, and plain integer counts and durations,
 * several of them counted in updates by name. Some values are derived from others, such as MiddleX
 * from RoomSize, so changing RoomSize moves RageStart and everything else built on MiddleX.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Pixel and timing constants used by Phantoon and its arena.
/// </summary>
internal static partial class PhantoonArenaDefinitions
{
    internal const int RoomSize = 256;
    /// <summary>
    /// 256 / 2 = 128, the horizontal centre of the room; RageStart uses it for its x, giving (128,
    /// 32).
    /// </summary>
    internal const int MiddleX = RoomSize / 2;

    internal static readonly Offset16<RoomPixels> FlameCircleCentre =
        new(0, 0x10);

    /// <summary>
    /// The mouth sits 0x20 = 32 below its origin, twice the 0x10 = 16 of the flame circle centre.
    /// </summary>
    internal static readonly Offset16<RoomPixels> MouthOffset =
        new(0, 0x20);

    internal static readonly SignedEightEight CasualRiseSpeed =
        SignedEightEight.FromPixels(-3);

    internal static readonly SignedEightEight CasualDriftSpeed =
        SignedEightEight.FromPixelFraction(1, 2);

    internal static readonly SignedEightEight CasualFirstBounceSpeed =
        SignedEightEight.FromPixels(-2);

    /// <summary>
    /// The bounce speeds step down from -2 to -1 and share the negative sign of CasualRiseSpeed.
    /// </summary>
    internal static readonly SignedEightEight CasualLaterBounceSpeed =
        SignedEightEight.FromPixels(-1);

    internal static readonly SignedEightEight SwoopStartSpeed =
        SignedEightEight.FromPixels(4);

    internal static readonly Position16<RoomPixels> RageStart =
        new(MiddleX, 0x20);

    internal static readonly Position16<RoomPixels> DeathDropOrigin =
        new(0x40, 0x60);

    internal const int FlameLandingDrop = 8;
    internal const int CasualBounces = 3;
    internal const int StartingFlameIntervalUpdates = 30;
    internal const int StartingFlamesActivateUpdates = 30;
    internal const int StartingFlamesOrbitUpdates = 240;
    internal const int WavyFadeInUpdates = 120;
    internal const int FirstRoundPickUpdates = 30;
    internal const int PatternPickUpdates = 60;
    internal const int BeforeSwoopUpdates = 60;
    internal const int SwoopRequestTimerCap = 16;
    internal const int RoundEndingSwoopUpdates = 1;
    internal const int SwoopUpdates = 360;
    internal const int SwoopTargetStep = 2;
    internal const int DeathSwoopY = 112;
    internal const int SwoopAboveSamus = 48;
    internal const int HiddenAfterFadeOutUpdates = 120;
    internal const int FlameRainTrackingUpdates = 90;
    internal const int BeforeRageUpdates = 120;
    internal const int FirstRageWaveUpdates = 4;
    internal const int EyeGazeStraightReach = 32;
    internal const int RainFlameCount = 8;
    internal const int RainFallDelayStep = 8;
    internal const int RainStartY = 40;
    /// <summary>
    /// The band from 96 to 160 is 64 wide and centred on MiddleX, since (96 + 160) / 2 = 128.
    /// </summary>
    internal const int DeathBandLeftX = 96;
    internal const int DeathBandRightX = 160;
    internal const int DyingFadeCycles = 10;
    internal const int FirstDyingExplosionUpdates = 15;
    internal const int PowerReturnDelayUpdates = 61;
    internal const int DeathDropCount = 16;
}
