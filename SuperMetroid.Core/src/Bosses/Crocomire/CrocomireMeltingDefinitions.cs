namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Spatial;

// The three-part death melt: the banded flesh dissolve, the bare-skull
// dissolve, and the melting with the tongue and distortion.
internal static partial class CrocomireMeltingDefinitions
{
    // Every dissolve erodes the body over forty-nine columns, recorded in
    // six band slots.
    public const int ColumnCount = 49;
    /// <summary>
    /// BareSkull's round of 7 is one more than these slots.
    /// </summary>
    public const int MeltImageBandCount = 6;

    // The band rounds of the two passes.
    public const int FirstPassBandRound = 6;
    public const int SecondPassBandRound = 7;

    /// <summary>
    /// Against a top of 16, this allows at most 72 triangle steps.
    /// </summary>
    public const int LowestDistortionSourceRow = 88;
    public const int DistortionLines = 256;

    /// <summary>
    /// Each threshold is 16 above the next, one row apart.
    /// </summary>
    public const int TopRowAboveAcidY = 280;
    public const int TopTwoRowsAboveAcidY = 264;
    public const int TopThreeRowsAboveAcidY = 248;

    internal const int TongueBelowBody = 16;
    // The shake counter's alternate phase selects the extra X offset.
    internal const int ShakeOffset = 4;
    internal const int ShakeHalfPeriod = 2;
    // The source row climbs three at a time and bottoms out at 16.
    internal const int DistortionSourceClimb = 3;
    internal const int DistortionSourceTop = 16;
    /// <summary>
    /// The same 72-line gap the stretch takes above the tongue.
    /// </summary>
    internal const int BandAboveTongue = 72;

    // The distortion slope starts at 1/256 pixel, grows by 3/512 per
    // stretch, and stops at 5/16.
    public static readonly UnsignedSixteenSixteen FirstDistortionSlope =
        UnsignedSixteenSixteen.FromPixelFraction(1, 256);
    /// <summary>
    /// 3/512 per growth lifts 2/512 past 160/512 after 53 growths.
    /// </summary>
    public static readonly UnsignedSixteenSixteen DistortionSlopeGrowth =
        UnsignedSixteenSixteen.FromPixelFraction(3, 512);
    public static readonly UnsignedSixteenSixteen SteepestDistortionSlope =
        UnsignedSixteenSixteen.FromPixelFraction(5, 16);
}
