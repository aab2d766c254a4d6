/*
 * Defines a closed set of projectile cues, either a downward move of some pixels or a signal of a
 * given kind, plus the fixed values for the statue descent: two scroll cells, a delay, distance
 * and step, dust puffs at one anchor, and two vertical earthquakes.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

internal abstract partial record TourianStatueProjectileCue
{
    /// <summary>
    /// The private constructor means only records nested in this one can derive from it.
    /// </summary>
    private TourianStatueProjectileCue()
    {
    }

    internal sealed partial record MoveDown(int Pixels) : TourianStatueProjectileCue;

    internal sealed partial record Signal(TourianStatueProjectileCueKind Kind) : TourianStatueProjectileCue;
}

public static partial class TourianStatueSequenceDefinitions
{
    public static Position16<RoomScreens> UpperScrollCell { get; } = new(0, 0);

    public static Position16<RoomScreens> LowerScrollCell { get; } = new(0, 1);

    public const int DescentDelay = 301;

    public const int DescentDistance = 240;

    /// <summary>
    /// At a quarter pixel per step, covering the 240-pixel DescentDistance takes 960 steps.
    /// </summary>
    public static readonly SignedSixteenSixteen DescentStep =
        SignedSixteenSixteen.FromPixelFraction(1, 4);

    public const int DescentDustPuffs = 4;

    public static Position16<RoomPixels> DescentDustAnchor { get; } = new(128, 188);

    public static readonly Earthquakes.EarthquakeShake DescentEarthquake = new(
        Earthquakes.EarthquakeStrength.Medium,
        Earthquakes.EarthquakeDirection.Vertical,
        Earthquakes.EarthquakeReach.RoomBlocksAndScenery);

    /// <summary>
    /// Lighter than DescentEarthquake, and it reaches room blocks only, not scenery.
    /// </summary>
    public static readonly Earthquakes.EarthquakeShake ReleaseEarthquake = new(
        Earthquakes.EarthquakeStrength.Light,
        Earthquakes.EarthquakeDirection.Vertical,
        Earthquakes.EarthquakeReach.RoomBlocks);
}
