/*
 * Holds the ending's motion constants as read-only values for the cloud, planet, star and credits
 * stages, and registers the type with a state-graph registry. The expression-bodied properties
 * build a new value on each read, while the others are created once.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Fixed geometry, zoom, angle and speed values for the ending's cloud, planet and
/// credits motion.</summary>
public static partial class EndingMotionDefinitions
{
    public static Offset16<FloorPixels> FloorCenter => new(56, 24);

    public static Offset16<FloorPixels> AtmosphericFloorCenter => new(128, 128);

    public static TrigonometryAngle EscapeInitialAngle { get; } = new(32);

    /// <summary>
    /// Escape zoom runs from 1/4 to 3/2 floor pixels per screen pixel, a span of 5/4.
    /// </summary>
    public static FloorZoom EscapeInitialZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(1, 4);

    public static FloorZoom EscapeEndZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(3, 2);

    /// <summary>
    /// The top and bottom clouds step by 3/256, one and a half times the side clouds' 1/128.
    /// </summary>
    public static FloorZoomStep SideCloudEscapeZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 128);

    public static FloorZoomStep TopAndBottomCloudEscapeZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(3, 256);

    public static FloorZoom CloudMotionStartZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(3, 8);

    /// <summary>
    /// Sits between CloudMotionStartZoom (3/8 = 6/16) and the escape end zoom (3/2 = 24/16).
    /// </summary>
    public static FloorZoom TopAndBottomCloudZoomLimit { get; } =
        FloorZoom.FromFloorPixelsPerScreenPixel(11, 16);

    /// <summary>Planet-stage starting zoom: 12 floor-px per screen px.</summary>
    public static FloorZoom PlanetEscapeInitialZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(12);

    /// <summary>Fast end: 91/16 ≈ 5.69 floor-px per screen px.</summary>
    public static FloorZoom PlanetFastEndZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(91, 16);

    /// <summary>Slow end: 37/8 = 4.625 floor-px per screen px.</summary>
    public static FloorZoom PlanetSlowEndZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(37, 8);

    public static FloorZoom PlanetTurnStartZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(3, 2);

    public static FloorZoom PlanetExitZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(1, 8);

    /// <summary>
    /// The fast step 1/32 is four times the slow 1/128, and the fly-to-camera 1/64 lies between
    /// them; covering the 101/16 from the starting zoom of 12 to the fast end of 91/16 takes 202
    /// fast steps.
    /// </summary>
    public static FloorZoomStep PlanetFastZoomStep { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 32);
    public static FloorZoomStep PlanetSlowZoomStep { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 128);
    public static FloorZoomStep PlanetFlyToCameraZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 64);

    /// <summary>
    /// The two side-cloud drifts are exact negatives of each other, so the clouds move in mirrored
    /// directions.
    /// </summary>
    public static Offset16<ScreenPixels> RightSideCloudDrift { get; } = new(-1, -2);
    public static Offset16<ScreenPixels> LeftSideCloudDrift { get; } = new(1, 2);

    public const int PlanetEscapeFloorX = -72;
    public const int PlanetEscapeFloorY = -104;

    /// <summary>
    /// Signed turn step counts: the atmosphere and slow planet turns use -1, the fast turn uses
    /// four times that, and the exit turn's +2 goes the other way.
    /// </summary>
    public const int AtmosphereTurnSteps = -1;
    public const int PlanetSlowTurnSteps = -1;
    public const int PlanetFastTurnSteps = -4;
    public const int PlanetExitTurnSteps = 2;

    public static RotationAngle PlanetEscapeInitialAngle => RotationAngle.WrappedSteps(-112);

    /// <summary>1/2 px per frame.</summary>
    public static SignedSixteenSixteen PlanetInitialVelocity =>
        SignedSixteenSixteen.FromPixelFraction(1, 2);

    public static SignedSixteenSixteen PlanetAcceleration =>
        SignedSixteenSixteen.FromPixelFraction(1, 256);

    /// <summary>1/4 px per frame, slowed by 1/2048 px each frame.</summary>
    public static SignedSixteenSixteen StarsFlyawayInitialVelocity =>
        SignedSixteenSixteen.FromPixelFraction(1, 4);

    /// <summary>
    /// Read with the note above, 1/4 is 512/2048, so the flyaway speed reaches zero after 512
    /// frames.
    /// </summary>
    public static SignedSixteenSixteen StarsFlyawayDeceleration =>
        SignedSixteenSixteen.FromPixelFraction(1, 2048);

    /// <summary>1/2 px per frame.</summary>
    public static SignedSixteenSixteen CreditsScrollVelocity =>
        SignedSixteenSixteen.FromPixelFraction(1, 2);

    public static RotationAngle PlanetSlowTargetAngle =>
        RotationAngle.FromSteps(224);

    public static RotationAngle PlanetExitTargetAngle =>
        RotationAngle.FromSteps(16);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false the method returns at once, skipping the name and the Offset16
        // registration.
        if (!__registry.Begin(typeof(EndingMotionDefinitions))) return;
        __registry.Name(typeof(EndingMotionDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingMotionDefinitions"));
        Offset16<ScreenPixels>.__StateRegister(__registry);
    }
}
