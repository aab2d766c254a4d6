/*
 * Tabulates four health bands for Norfair Ridley. Each band pairs two divisors with four pogo
 * launches and an optional shade, and WoundedLowestFirst ranks three of the bands by health
 * threshold. Every launch is built through the Pogo helper, so all sixteen launches share one
 * layout: a rightward speed, a positive launch speed, then the two trailing values. Unhurt has no
 * entry in the threshold list. Across the bands, the first rightward speed rises by 1/32 pixel
 * each time: 20/32, 21/32, 22/32, then 23/32.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Each band lists four launches whose rightward and upward speeds rise together. Within a band,
/// the last two values are shared by all four launches.
/// </summary>
internal static partial class NorfairRidleyHealthBandDefinitions
{
    /// <summary>
    /// A null shade means no tint at full health. The two divisors shrink as health drops: 12/15,
    /// 8/13, 6/9, 4/6.
    /// </summary>
    internal static NorfairRidleyHealthBand Unhurt { get; } = new(
        12,
        15,
        [
            Pogo(
                SignedEightEight.FromPixelFraction(5, 8),
                SignedEightEight.FromPixelFraction(25, 8),
                SignedEightEight.FromPixelFraction(1, 8),
                SignedEightEight.FromPixelFraction(1, 4)),
            Pogo(
                SignedEightEight.FromPixelFraction(3, 4),
                SignedEightEight.FromPixelFraction(7, 2),
                SignedEightEight.FromPixelFraction(1, 8),
                SignedEightEight.FromPixelFraction(1, 4)),
            Pogo(
                SignedEightEight.FromPixelFraction(7, 8),
                SignedEightEight.FromPixelFraction(29, 8),
                SignedEightEight.FromPixelFraction(1, 8),
                SignedEightEight.FromPixelFraction(1, 4)),
            Pogo(
                SignedEightEight.FromPixels(1),
                SignedEightEight.FromPixelFraction(15, 4),
                SignedEightEight.FromPixelFraction(1, 8),
                SignedEightEight.FromPixelFraction(1, 4)),
        ],
        healthShade: null);

    /// <summary>
    /// Here the rightward speeds climb by 1/8 pixel per launch, from 21/32 to 33/32, which is the
    /// same step every band uses. The launch speeds climb unevenly: 31/8, 34/8, 36/8, 37/8. The
    /// shared third value, 3/16, is 1/16 above Unhurt's 1/8, and each later band adds another 1/16.
    /// </summary>
    internal static NorfairRidleyHealthBand Wounded { get; } = new(
        8,
        13,
        [
            Pogo(
                SignedEightEight.FromPixelFraction(21, 32),
                SignedEightEight.FromPixelFraction(31, 8),
                SignedEightEight.FromPixelFraction(3, 16),
                SignedEightEight.FromPixelFraction(1, 2)),
            Pogo(
                SignedEightEight.FromPixelFraction(25, 32),
                SignedEightEight.FromPixelFraction(17, 4),
                SignedEightEight.FromPixelFraction(3, 16),
                SignedEightEight.FromPixelFraction(1, 2)),
            Pogo(
                SignedEightEight.FromPixelFraction(29, 32),
                SignedEightEight.FromPixelFraction(9, 2),
                SignedEightEight.FromPixelFraction(3, 16),
                SignedEightEight.FromPixelFraction(1, 2)),
            Pogo(
                SignedEightEight.FromPixelFraction(33, 32),
                SignedEightEight.FromPixelFraction(37, 8),
                SignedEightEight.FromPixelFraction(3, 16),
                SignedEightEight.FromPixelFraction(1, 2)),
        ],
        RidleyHealthShadeDefinitions.Wounded);

    /// <summary>
    /// The shared fourth value jumps from Wounded's 1/2 pixel to 4 whole pixels, a far larger rise
    /// than between any other pair of bands. Launch speeds here run in even eighths from 44/8 to
    /// 47/8. The slowest launch in this band is already faster than Wounded's fastest at 37/8.
    /// </summary>
    internal static NorfairRidleyHealthBand BadlyWounded { get; } = new(
        6,
        9,
        [
            Pogo(
                SignedEightEight.FromPixelFraction(11, 16),
                SignedEightEight.FromPixelFraction(11, 2),
                SignedEightEight.FromPixelFraction(1, 4),
                SignedEightEight.FromPixels(4)),
            Pogo(
                SignedEightEight.FromPixelFraction(13, 16),
                SignedEightEight.FromPixelFraction(45, 8),
                SignedEightEight.FromPixelFraction(1, 4),
                SignedEightEight.FromPixels(4)),
            Pogo(
                SignedEightEight.FromPixelFraction(15, 16),
                SignedEightEight.FromPixelFraction(23, 4),
                SignedEightEight.FromPixelFraction(1, 4),
                SignedEightEight.FromPixels(4)),
            Pogo(
                SignedEightEight.FromPixelFraction(17, 16),
                SignedEightEight.FromPixelFraction(47, 8),
                SignedEightEight.FromPixelFraction(1, 4),
                SignedEightEight.FromPixels(4)),
        ],
        RidleyHealthShadeDefinitions.BadlyWounded);

    /// <summary>
    /// This band holds the fastest launches: launch speeds run from 52/8 to 55/8 and rightward
    /// speeds reach 35/32 pixel. The third value is 5/16 and the fourth is 5 pixels. Each launch
    /// speed is 25/8 to 27/8 above the matching Unhurt launch. Traced through Pogo, the last launch
    /// gets a velocity of 35/32 to the right and -55/8 in Y.
    /// </summary>
    internal static NorfairRidleyHealthBand NearlyDead { get; } = new(
        4,
        6,
        [
            Pogo(
                SignedEightEight.FromPixelFraction(23, 32),
                SignedEightEight.FromPixelFraction(13, 2),
                SignedEightEight.FromPixelFraction(5, 16),
                SignedEightEight.FromPixels(5)),
            Pogo(
                SignedEightEight.FromPixelFraction(27, 32),
                SignedEightEight.FromPixelFraction(53, 8),
                SignedEightEight.FromPixelFraction(5, 16),
                SignedEightEight.FromPixels(5)),
            Pogo(
                SignedEightEight.FromPixelFraction(31, 32),
                SignedEightEight.FromPixelFraction(27, 4),
                SignedEightEight.FromPixelFraction(5, 16),
                SignedEightEight.FromPixels(5)),
            Pogo(
                SignedEightEight.FromPixelFraction(35, 32),
                SignedEightEight.FromPixelFraction(55, 8),
                SignedEightEight.FromPixelFraction(5, 16),
                SignedEightEight.FromPixels(5)),
        ],
        RidleyHealthShadeDefinitions.NearlyDead);

    /// <summary>
    /// Must stay sorted by rising threshold, because the band lookup returns the first threshold
    /// above the health. Health below 1800 is NearlyDead, 1800–5399 BadlyWounded, 5400–8999
    /// Wounded, and 9000 or more Unhurt.
    /// </summary>
    internal static IReadOnlyList<NorfairRidleyWoundBand> WoundedLowestFirst { get; } =
    [
        new(1800, NearlyDead),
        new(5400, BadlyWounded),
        new(9000, Wounded),
    ];

    /// <summary>
    /// The Y velocity is the negated upwardSpeed, so the tables write launch speeds as positive
    /// values. For example, 25/8 becomes a Y velocity of -25/8 pixels.
    /// </summary>
    private static RidleyPogoDefinition Pogo(
        SignedEightEight rightward,
        SignedEightEight upwardSpeed,
        SignedEightEight upward,
        SignedEightEight downward)
        => new(new PixelVelocity<RoomPixels>(rightward, -upwardSpeed), upward, downward);
}
