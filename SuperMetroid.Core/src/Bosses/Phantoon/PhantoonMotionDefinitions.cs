using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Recorded path-pull values.</summary>
public static partial class PhantoonMotionDefinitions
{
    /// <summary>The figure-eight turning point in recorded X.</summary>
    public const int SwoopTargetTurnX = 256;

    /// <summary>The figure-eight stop against the left wall.</summary>
    public const int SwoopMinimumX = -64;

    /// <summary>The figure-eight stop against the right wall.</summary>
    public const int SwoopMaximumX = 448;

    /// <summary>Ordinary forward cap.</summary>
    public const int ForwardSlowCap = 2;

    /// <summary>Forward cap once the close gap has been recorded.</summary>
    public const int ForwardFastCap = 7;

    /// <summary>Floor of forward motion.</summary>
    public const int ForwardMinimum = 0;

    /// <summary>Ordinary backward cap.</summary>
    public const int ReverseSlowCap = -2;

    /// <summary>Backward cap after the close gap has been recorded.</summary>
    public const int ReverseFastCap = -7;

    /// <summary>The lowest swoop Y.</summary>
    public const int SwoopMinimumY = 64;

    /// <summary>The highest swoop Y.</summary>
    public const int SwoopMaximumY = 216;

    /// <summary>Ceiling of backward motion.</summary>
    public const int ReverseMaximum = 0;

    /// <summary>Exact -2047/256 lower swoop X threshold.</summary>
    public static SignedEightEight SwoopNegativeXThreshold { get; } =
        SignedEightEight.FromPixelFraction(-2_047, 256);

    /// <summary>Eight-pixel positive X limit.</summary>
    public static SignedEightEight SwoopPositiveXLimit { get; } = SignedEightEight.FromPixels(8);

    /// <summary>Start-wait speed: one place.</summary>
    public static PhantoonPathSpeed FigureEightStartSpeed { get; } = PhantoonPathSpeed.FromPlaces(1);

    /// <summary>Exact six-pixel positive Y limit.</summary>
    public static SignedEightEight SwoopPositiveYLimit { get; } = SignedEightEight.FromPixels(6);

    /// <summary>One-eighth-pixel X pull.</summary>
    public static SignedEightEight SwoopHorizontalPull { get; } = SignedEightEight.FromPixelFraction(1, 8);

    /// <summary>One-quarter-pixel Y pull.</summary>
    public static SignedEightEight SwoopVerticalPull { get; } = SignedEightEight.FromPixelFraction(1, 4);

    /// <summary>Exact -1535/256 lower swoop Y threshold.</summary>
    public static SignedEightEight SwoopNegativeYThreshold { get; } =
        SignedEightEight.FromPixelFraction(-1_535, 256);

    /// <summary>The 3/128 ordinary speed change.</summary>
    public static PhantoonPathSpeed SlowSpeedChange { get; } =
        PhantoonPathSpeed.FromPlaceFraction(3, 128);

    /// <summary>The 1/16 gap-shortening speed change.</summary>
    public static PhantoonPathSpeed FastSpeedChange { get; } = PhantoonPathSpeed.FromPlaceFraction(1, 16);

    /// <summary>Forward surge threshold: one place.</summary>
    public static PhantoonPathSpeed ForwardSurgeStart { get; } = PhantoonPathSpeed.FromPlaces(1);

    /// <summary>Forward ease threshold: one place.</summary>
    public static PhantoonPathSpeed ForwardEaseStart { get; } = PhantoonPathSpeed.FromPlaces(1);

    /// <summary>Backward surge threshold: zero places.</summary>
    public static PhantoonPathSpeed ReverseSurgeStart { get; } = PhantoonPathSpeed.FromPlaces(0);

    /// <summary>Backward settle threshold: minus six places.</summary>
    public static PhantoonPathSpeed ReverseSettleStart { get; } = PhantoonPathSpeed.FromPlaces(-6);
}
