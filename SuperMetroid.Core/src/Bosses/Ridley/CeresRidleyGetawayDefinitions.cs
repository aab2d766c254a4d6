using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The data of the getaway: the curve its zoom narrows along, the curve the floor drifts along, and
/// the framing it starts from. <see cref="CeresRidleyGetawayCurve" /> assembles them into the steps
/// the getaway plays.
/// </summary>
public static partial class CeresRidleyGetawayDefinitions
{
    /// <summary>
    /// The opening hold lasts SamusShoveUpdate − 72 = 32 updates, so changing this value changes
    /// the length of the whole getaway. Each zoom stretch's length is written as a difference of
    /// two updates, e.g. 87 − 65 = 22. The nine stretches total 32+16+22+1+15+1+9+14+2 = 112
    /// updates. The drift stretches also total 112: 96 over the first seven, then thirteen single
    /// updates, then 3. Keep the two totals equal, because the layout reads DriftCurve by index at
    /// every zoom update, and a longer zoom curve would read past its end. Static members here
    /// initialise in textual order, so SlowNarrowing and FastNarrowing must stay declared above
    /// ZoomCurve, which uses them.
    /// </summary>
    internal const int SamusShoveUpdate = 104;

    /// <summary>The zoom the getaway starts at: eight floor pixels per screen pixel.</summary>
    internal static FloorZoom InitialZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(8);

    /// <summary>The floor offset the getaway starts from.</summary>
    internal static Offset16<FloorPixels> InitialFloorOffset { get; } = new(-128, 32);

    /// <summary>The floor point rendered at the frame's centre.</summary>
    internal static Offset16<FloorPixels> InitialFloorCentre { get; } = new(64, 64);

    /// <summary>The angle the floor starts at.</summary>
    internal static RotationAngle InitialAngle { get; } = RotationAngle.FinestTurn;

    /// <summary>How far the floor turns each frame: three sixteenths of a step.</summary>
    internal static RotationAngle TurnPerFrame { get; } = RotationAngle.FromStepFraction(3, 16);

    /// <summary>The slower narrowing: a sixteenth of a floor pixel per screen pixel each update.</summary>
    private static FloorZoomStep SlowNarrowing { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(
        1,
        16
    );

    /// <summary>The faster narrowing: an eighth of a floor pixel per screen pixel each update.</summary>
    private static FloorZoomStep FastNarrowing { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(
        1,
        8
    );

    /// <summary>
    /// The zoom stretches of the getaway in order, each with the zoom it starts at and the number of
    /// updates it lasts.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<CeresRidleyGetawayZoomStretch> ZoomCurve { get; } =
    [
        CeresRidleyGetawayZoomStretch.Hold(
            FloorZoom.FromFloorPixelsPerScreenPixel(8),
            CeresRidleyGetawayDefinitions.SamusShoveUpdate - 72
        ),
        CeresRidleyGetawayZoomStretch.Narrowing(
            FloorZoom.FromFloorPixelsPerScreenPixel(127, 16),
            CeresRidleyGetawayDefinitions.SlowNarrowing,
            72 - 56
        ),
        CeresRidleyGetawayZoomStretch.Narrowing(
            FloorZoom.FromFloorPixelsPerScreenPixel(55, 8),
            CeresRidleyGetawayDefinitions.FastNarrowing,
            87 - 65
        ),
        CeresRidleyGetawayZoomStretch.Hold(FloorZoom.FromFloorPixelsPerScreenPixel(67, 16), 100 - 99),
        CeresRidleyGetawayZoomStretch.Narrowing(
            FloorZoom.FromFloorPixelsPerScreenPixel(4),
            CeresRidleyGetawayDefinitions.FastNarrowing,
            115 - 100
        ),
        CeresRidleyGetawayZoomStretch.Hold(FloorZoom.FromFloorPixelsPerScreenPixel(35, 16), 115 - 114),
        CeresRidleyGetawayZoomStretch.Narrowing(
            FloorZoom.FromFloorPixelsPerScreenPixel(2),
            CeresRidleyGetawayDefinitions.FastNarrowing,
            124 - 115
        ),
        CeresRidleyGetawayZoomStretch.Narrowing(
            FloorZoom.FromFloorPixelsPerScreenPixel(15, 16),
            CeresRidleyGetawayDefinitions.SlowNarrowing,
            138 - 124
        ),
        CeresRidleyGetawayZoomStretch.Hold(FloorZoom.FromFloorPixelsPerScreenPixel(1, 8), 140 - 138),
    ];

    /// <summary>
    /// The drifts the floor travels along during the getaway, each with the number of updates it lasts.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<CeresRidleyGetawayDriftStretch> DriftCurve { get; } =
    [
        new(new Offset16<FloorPixels>(-1, -6), 12),
        new(new Offset16<FloorPixels>(-1, -4), 10),
        new(new Offset16<FloorPixels>(-1, -2), 7),
        new(new Offset16<FloorPixels>(-1, -1), 16),
        new(new Offset16<FloorPixels>(-1, 0), 35),
        new(new Offset16<FloorPixels>(0, 1), 8),
        new(new Offset16<FloorPixels>(1, 2), 8),
        new(new Offset16<FloorPixels>(2, 3), 1),
        new(new Offset16<FloorPixels>(2, 4), 1),
        new(new Offset16<FloorPixels>(3, 6), 1),
        new(new Offset16<FloorPixels>(3, 8), 1),
        new(new Offset16<FloorPixels>(4, 10), 1),
        new(new Offset16<FloorPixels>(4, 12), 1),
        new(new Offset16<FloorPixels>(5, 14), 1),
        new(new Offset16<FloorPixels>(5, 16), 1),
        new(new Offset16<FloorPixels>(8, 20), 1),
        new(new Offset16<FloorPixels>(12, 24), 1),
        new(new Offset16<FloorPixels>(16, 44), 1),
        new(new Offset16<FloorPixels>(20, 48), 1),
        new(new Offset16<FloorPixels>(32, 128), 1),
        new(new Offset16<FloorPixels>(32, 256), 3),
    ];
}
