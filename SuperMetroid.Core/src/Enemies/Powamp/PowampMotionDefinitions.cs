using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// The Powamp body behavior definitions (SPEC.md 19.10.1d.5.4, ch51.f / ch51.h.1): the balloon
/// heights per pose and the wiggle offsets of the balloon draw; the balloon start pairs and the
/// rise and sink speeds (ruling tables (a) and (c), saved in
/// <c>analysis/_powamp_parent_ram_layout.md</c>); the spike fire order and the spikes' own speeds;
/// and the timing values.
/// </summary>
internal static partial class PowampMotionDefinitions
{
    /// <summary>The ticks each wiggle offset holds.</summary>
    internal const int WiggleStepDuration = 5;

    /// <summary>The wait before the first wiggle step.</summary>
    internal const int FirstWiggleStepWait = 1;

    /// <summary>
    /// The balloon heights per body pose (ruling table (c)'s init words; no menu appraises a
    /// table's value list, so table (b) holds none).
    /// </summary>
    internal static readonly IdentityTable<PowampBalloonPose, int> BalloonHeights = new(
        new Dictionary<PowampBalloonPose, int>
        {
            [PowampBalloonPose.Deflated] = -12, // $FFF4 sign-extended
            [PowampBalloonPose.Halfway] = -16, // $FFF0 sign-extended
            [PowampBalloonPose.Full] = -20, // $FFEC sign-extended
        });

    /// <summary>The wiggle offsets of the balloon draw, one per wiggle step (ruling table (b)).</summary>
    internal static readonly int[] WiggleOffsets = { 0, 1, 2, 3, 2, 1, 0, -1, -2, -3, -2, -1 };

    /// <summary>The rise speed (half a pixel upward) of the body's motion (ruling table (a)).</summary>
    internal static SignedSixteenSixteen RiseVelocity { get; } = SignedSixteenSixteen.FromPixelFraction(-1, 2);

    /// <summary>The sink speed (one pixel) of the body's motion (ruling table (a)).</summary>
    internal static SignedSixteenSixteen SinkVelocity { get; } = SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>
    /// The inflating body's initial balloon segment when it starts from the halfway pose
    /// (<c>Powamp_FillBalloons</c>; ruling table (c)).
    /// </summary>
    internal static PowampBalloonStart InflatingFromHalfway { get; } = new(
        PowampBalloonSegment.InflatingFromHalfway,
        new PowampBalloonInflation(PowampBalloonSequence.Inflating, PowampBalloonPose.Halfway));

    /// <summary>
    /// The inflating body's initial segment when it starts from the deflated pose
    /// (<c>Powamp_Deflated</c>; ruling table (c)).
    /// </summary>
    internal static PowampBalloonStart InflatingFromDeflated { get; } = new(
        PowampBalloonSegment.InflatingFromDeflated,
        new PowampBalloonInflation(PowampBalloonSequence.Inflating, PowampBalloonPose.Deflated));

    /// <summary>The fully-inflated body's sinking pair (ruling table (c)).</summary>
    internal static PowampBalloonStart StartSinking { get; } = new(
        PowampBalloonSegment.StartSinking,
        new PowampBalloonInflation(PowampBalloonSequence.Sinking, PowampBalloonPose.Full));

    /// <summary>The <b>Halfway</b> sinking pose's launch (ruling table (c)).</summary>
    internal static PowampBalloonStart Deflated { get; } = new(
        PowampBalloonSegment.Deflated,
        new PowampBalloonInflation(PowampBalloonSequence.Sinking, PowampBalloonPose.Halfway));

    /// <summary>
    /// The spike fire order: the upper-left diagonal first, counter-clockwise, straight up last
    /// (ruling table (a)).
    /// </summary>
    internal static readonly IReadOnlyList<CompassDirection> SpikeFiringOrder =
        [
            CompassDirection.UpLeft, CompassDirection.Left, CompassDirection.DownLeft, CompassDirection.Down,
            CompassDirection.DownRight, CompassDirection.Right, CompassDirection.UpRight, CompassDirection.Up,
        ];

    /// <summary>
    /// Each spike's fixed per-tick step (the macro compose <c>xDisp +/- speedBits</c>, selected by
    /// direction; ruling table (a)).
    /// </summary>
    internal static readonly IdentityTable<CompassDirection, PixelVelocity<RoomPixels>> SpikeAccelerations = new(
        new Dictionary<CompassDirection, PixelVelocity<RoomPixels>>
        {
            [CompassDirection.Up] = Leaning(new Offset16<RoomPixels>(0, -1)),
            [CompassDirection.UpRight] = Leaning(new Offset16<RoomPixels>(1, -1)),
            [CompassDirection.Right] = Leaning(new Offset16<RoomPixels>(1, 0)),
            [CompassDirection.DownRight] = Leaning(new Offset16<RoomPixels>(1, 1)),
            [CompassDirection.Down] = Leaning(new Offset16<RoomPixels>(0, 1)),
            [CompassDirection.DownLeft] = Leaning(new Offset16<RoomPixels>(-1, 1)),
            [CompassDirection.Left] = Leaning(new Offset16<RoomPixels>(-1, 0)),
            [CompassDirection.UpLeft] = Leaning(new Offset16<RoomPixels>(-1, -1)),
        });

    /// <summary>
    /// The spike lean scaled to 1/8-pixel steps, as an 8.8 <see cref="PixelVelocity{TSpace}" />.
    /// </summary>
    private static PixelVelocity<RoomPixels> Leaning(Offset16<RoomPixels> lean) => new(
        SignedEightEight.FromPixelFraction(lean.X, 8),
        SignedEightEight.FromPixelFraction(lean.Y, 8));

    /// <summary>The balloon restart pair per body pose, most-inflated first (ruling table (c)).</summary>
    internal static readonly IReadOnlyDictionary<PowampBalloonPose, PowampBalloonStart> SunkBalloonRestarts =
        new Dictionary<PowampBalloonPose, PowampBalloonStart>
        {
            [PowampBalloonPose.Halfway] = InflatingFromHalfway,
            [PowampBalloonPose.Deflated] = InflatingFromDeflated,
        };

    /// <summary>
    /// These timing values are plain ints with no unit in their type, unlike the 16.16 and 8.8
    /// speeds above. A caller must apply each in the unit it expects. At RiseVelocity's half pixel
    /// per tick, 64 pixels would take 128 ticks, while 64 ticks would cover 32 pixels.
    /// </summary>
    internal const int UngrappledRise = 64;
    /// <summary>
    /// Sixty is exactly twelve wiggle steps of WiggleStepDuration (5 ticks), one per entry of the
    /// 12-entry WiggleOffsets table. Changing this value, the step duration or the offset count
    /// makes that equality stop holding.
    /// </summary>
    internal const int RestDuration = 60;
    /// <summary>
    /// Ten is two WiggleStepDuration steps of 5.
    /// </summary>
    internal const int InflationDuration = 10;
    internal const int DeathDelay = 32;
}
