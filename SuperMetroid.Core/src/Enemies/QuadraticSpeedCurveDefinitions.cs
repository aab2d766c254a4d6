/*
 * Holds the fixed table of curve speeds, one per mark, that QuadraticSpeedCurvePlace walks through
 * by whole mark. MarkCount is the table length, and QuadraticSpeedCurvePlace derives its LastMark
 * and PastLastMark bounds from it. Each entry wraps a SignedSixteenSixteen built from a numerator
 * over a power-of-two denominator, and mark 0 is SignedSixteenSixteen.Zero. MarkCount reads
 * Speeds.Length on every call instead of caching it, so it cannot disagree with the table and does
 * not depend on the order in which static members are initialized.
 */
#region Namespaces

using SuperMetroid.Core.Spatial;

#endregion

namespace SuperMetroid.Core.Enemies;

public static partial class QuadraticSpeedCurveDefinitions
{
    /// <summary>Number of marks on the speed curve.</summary>
    public static int MarkCount => Speeds.Length;

    /// <summary>
    /// Indexed by mark, with 95 entries, so marks 0 to 94. Adding or removing entries shifts
    /// LastMark and PastLastMark with them. Denominators range from 2048 to 65536, and any fraction
    /// can be rescaled to 65536: the mark 3 entry 795/32768 equals 1590/65536, and the mark 64
    /// entry 16191/2048 equals 518112/65536, just under 8 pixels. Mark 23 (17709/16384) is the
    /// first entry above one whole pixel, and mark 94 (1144057/65536) is about 17.46. Only the
    /// array reference is readonly; code in this assembly can still overwrite elements.
    /// </summary>
    internal static readonly QuadraticCurveSpeed[] Speeds =
    [
        new(SignedSixteenSixteen.Zero),
        new(SignedSixteenSixteen.FromPixelFraction(265, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(795, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(795, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(1325, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(3975, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(5565, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(1855, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(2385, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(11925, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(14575, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(8745, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(10335, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(24115, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(27825, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(3975, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(4505, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(40545, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(45315, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(25175, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(27825, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(61215, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(1509, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(17709, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(19299, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(83821, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(90711, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(48933, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(52643, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(112971, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(120921, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(8071, 4096)),
        new(SignedSixteenSixteen.FromPixelFraction(8457, 4096)),
        new(SignedSixteenSixteen.FromPixelFraction(144057, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(153067, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(81171, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(85941, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(181687, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(191757, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(49947, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(52597, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(221253, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(232383, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(121889, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(127719, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(265059, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(277249, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(36213, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(37803, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(315409, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(263123, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(169935, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(176825, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(367695, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(382005, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(98569, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(102279, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(424221, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(439591, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(227613, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(234411, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(484987, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(501417, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(16191, 2048)),
        new(SignedSixteenSixteen.FromPixelFraction(16649, 2048)),
        new(SignedSixteenSixteen.FromPixelFraction(549993, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(567483, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(292619, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(300477, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(619239, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(637789, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(147767, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(168345, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(692725, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(712335, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(364953, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(375023, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(770451, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(788817, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(101219, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(103869, 8192)),
        new(SignedSixteenSixteen.FromPixelFraction(786881, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(871843, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(446919, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(458049, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(936319, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(959109, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(245541, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(250795, 16384)),
        new(SignedSixteenSixteen.FromPixelFraction(1026765, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(985079, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(536213, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(548403, 32768)),
        new(SignedSixteenSixteen.FromPixelFraction(1119147, 65536)),
        new(SignedSixteenSixteen.FromPixelFraction(1144057, 65536)),
    ];
}
