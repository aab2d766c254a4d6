/*
 * Holds the fixed centre, zoom, zoom-step and drift values for the Ceres flight floor as read-only
 * members that scene code reads by name.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

// BG3 remains centred at +56,+24 while the flight actors are translated.
static partial class CeresFlightRenderDefinitions
{
    /// <summary>
    /// Builds a new offset on every read, while the zoom and drift values below are created once
    /// and cached.
    /// </summary>
    internal static Offset16<FloorPixels> FloorCenter => new(56, 24);
    internal static FloorZoom FrontInitialZoom { get; } =
        FloorZoom.FromFloorPixelsPerScreenPixel(2);
    internal static FloorZoom FrontNarrowingFloor { get; } =
        FloorZoom.FromFloorPixelsPerScreenPixel(1, 8);
    /// <summary>
    /// The two rear widening limits match by name the slow and fast zoom steps below; both exceed
    /// the front starting zoom of 2.
    /// </summary>
    internal static FloorZoom RearSlowWideningLimit { get; } =
        FloorZoom.FromFloorPixelsPerScreenPixel(12);
    internal static FloorZoom RearFastWideningLimit { get; } =
        FloorZoom.FromFloorPixelsPerScreenPixel(32);
    internal static FloorZoomStep SlowZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 16);
    internal static SignedSixteenSixteen RearViewDrift { get; } =
        SignedSixteenSixteen.FromPixelFraction(1, 8);
    internal static FloorZoomStep FastZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 8);
}
