/*
 * Turns renderer snapshots of the shown room, Samus, an enemy beam and a boss beam into
 * screen-space layers: line-scroll waves for water and lava or acid haze, colour-add windows for
 * beams, glows and haze, and blend layers for room overlays. Room positions are converted to
 * screen offsets relative to the camera, and most windows and waves are clipped to the play area
 * between the HUD and the bottom line. Room overlays go through the OverlayLayers mapping, which
 * picks the atmosphere or liquid capture. Suit-pickup beams take their window from a table keyed
 * by beam shape. Most captures return null when their effect is absent or inactive.
 */
namespace SuperMetroid.Core.Rendering;

using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Captures gameplay effects — beams, glows, haze and room overlays — as screen
/// window and blend layers.
/// </summary>
public static partial class GameplayEffectCapture
{
    /// <summary>
    /// Screen size in pixels, 256 by 224; Height also serves as the exclusive last line of every
    /// window and wave.
    /// </summary>
    private const int Width = 256;
    private const int Height = 224;

    private const int HudHeight = 32;

    /// <summary>
    /// Water's background distortion, captured from the shown room's renderer state.
    /// </summary>
    public static SampledScrollWave? BuildWaterBackgroundHorizontalScrolls(RoomFxOverlayRenderSnapshot fx, Offset16<BackgroundPixels> backgroundScroll)
    {
        // Both the wave phase and the surface line must be known; if either is missing there is no
        // distortion and the caller gets null.
        if (fx.WaterBackgroundWavePhase is not { } waterBackgroundWavePhase || fx.WaterSurfaceScreenY is not { } waterSurfaceScreenY)
        {
            return null;
        }

        var firstWaterLine = waterSurfaceScreenY + 1;
        return new SampledScrollWave(
            backgroundScroll.X,
            WaterWaveDefinitions.BackgroundWaveform,
            SampledScrollWave.PhaseWhere(waterBackgroundWavePhase + PhaseInBackgroundBlock(backgroundScroll.Y), firstWaterLine, WaterWaveDefinitions.BackgroundWaveform.Length),
            Math.Clamp(firstWaterLine, HudHeight, Height),
            Height);
    }

    /// <summary>
    /// Lava or acid's horizontal haze wave, captured from the shown room's renderer state.
    /// </summary>
    public static SampledScrollWave? BuildLavaAcidBackgroundHorizontalScrolls(
        RoomFxOverlayRenderSnapshot fx,
        Offset16<BackgroundPixels> backgroundScroll)
    {
        // Only lava or acid with horizontal haze produces this wave; other liquids and vertical
        // haze give null.
        if (fx.Liquid is not RoomLavaOrAcid { Haze: HeatHazeDirection.Horizontal })
        {
            return null;
        }

        // The horizontal scroll is the base, and the vertical scroll only sets the phase within a
        // 16-row block.
        return HeatHaze(
            backgroundScroll.X,
            backgroundScroll.Y,
            fx.LavaAcidBackgroundWavePhase,
            LavaAcidWaveDefinitions.HazeWaveforms[HeatHazeDirection.Horizontal]);
    }

    /// <summary>
    /// Lava or acid's vertical haze wave, captured from the shown room's renderer state.
    /// </summary>
    public static SampledScrollWave? BuildLavaAcidBackgroundVerticalScrolls(RoomFxOverlayRenderSnapshot fx, int backgroundVerticalScroll)
    {
        if (fx.Liquid is not RoomLavaOrAcid { Haze: HeatHazeDirection.Vertical })
        {
            return null;
        }

        // Here the base comes from RoomView.ShownRow of the vertical scroll, and the same scroll
        // also sets the block phase.
        return HeatHaze(
            RoomView.ShownRow(backgroundVerticalScroll),
            backgroundVerticalScroll,
            fx.LavaAcidBackgroundWavePhase,
            LavaAcidWaveDefinitions.HazeWaveforms[HeatHazeDirection.Vertical]);
    }

    private static SampledScrollWave HeatHaze(int baseScroll, int backgroundVerticalScroll, int wavePhase, ImmutableArray<int> waveform)
    {
        return new SampledScrollWave(
            baseScroll,
            waveform,
            SampledScrollWave.PhaseWhere(PhaseInBackgroundBlock(backgroundVerticalScroll) - wavePhase, HudHeight, waveform.Length),
            HudHeight,
            Height);
    }

    private static int PhaseInBackgroundBlock(int backgroundVerticalScroll)
    {
        const int BlockRows = 16;
        // The double modulo keeps the result in 0..15 for negative scrolls: -3 gives -3 % 16 = -3,
        // then 13 % 16 = 13, while 35 gives 3.
        return ((backgroundVerticalScroll % BlockRows) + BlockRows) % BlockRows;
    }

    /// <summary>
    /// Opens a cone at the beam's screen origin, one line above it, spanning the beam angle plus or
    /// minus AngularWidth, so the full opening is twice AngularWidth; it is clipped below the HUD.
    /// </summary>
    public static ColourAddWindowLayer? CaptureMorphBallEyeBeam(MorphBallEyeBeamCone beam, Position16<RoomPixels> cameraPosition)
    {
        // A beam that is asked for but not yet started has no width to show.
        if (beam.Phase == MorphBallEyeBeamPhase.PendingInitialization)
        {
            return null;
        }

        var screenOrigin = ScreenConversions.RelativeToCamera(beam.Origin, cameraPosition);

        screenOrigin = screenOrigin.WithY(screenOrigin.Y - 1);

        var angle = beam.Angle.ToTrigonometryAngle();
        return new ColourAddWindowLayer(
            ScreenWindow.Of(new WindowCone(screenOrigin, angle - beam.AngularWidth, angle + beam.AngularWidth), HudHeight, Height),
            beam.Color,
            Steps: null);
    }

    public static ColourAddWindowLayer? CaptureMotherBrainRainbowBeam(MotherBrainRainbowBeamRenderSnapshot beam, Position16<RoomPixels> cameraPosition)
    {
        // The tuple holds the lower and upper edges so the mirroring below can swap them.
        var angle = (a: beam.Cone.LowerEdge, b: beam.Cone.UpperEdge);

        // The beam's angles are mirrored about the horizontal through the mouth.
        return new ColourAddWindowLayer(
            ScreenWindow.Of(
                new WindowCone(
                    ScreenConversions.RelativeToCamera(beam.Cone.Mouth, cameraPosition),
                    TrigonometryAngle.HalfTurn - angle.b,
                    TrigonometryAngle.HalfTurn - angle.a),
                HudHeight,
                Height),
            beam.Color,
            Steps: null);
    }

    /// <summary>
    /// Effect artwork blended behind the room, over the gameplay layer.
    /// </summary>
    public static GameplayBlendLayer CaptureEffectBlendingBehind(GameplaySceneLayer gameplay, ShownRoomEffectOverlay overlay, OverlayBehindRoomBlend behind)
    {
        // Only behind is checked here; the overlay is checked in CaptureRoomFxOverlay.
        Ensure.NotNull(behind);

        // The window is closed and blocks are not revealed, so only the blend, the captured
        // overlay and the background behind the room reach the layer.
        return new GameplayBlendLayer(
            gameplay,
            ScreenWindow.Closed,
            revealBlocks: false,
            new EffectBehindRoomBlend(behind),
            CaptureRoomFxOverlay(overlay),
            behind.BackgroundBehind);
    }

    public static OverlayBlendLayer CaptureRoomFxOverlay(RoomEffectOverlay overlay)
    {
        // Map calls back on OverlayLayers: Nothing gives null, Atmosphere and Liquid go to their
        // captures.
        return Ensure.NotNull(overlay).Map(OverlayLayers.Instance);
    }

    private static OverlayBlendLayer CaptureAtmosphere(AtmosphereEffectOverlay atmosphere)
    {
        // Atmosphere has no wave: each line shares one vertical scroll in the artwork and one
        // horizontal line scroll.
        return new OverlayBlendLayer(
            new AtmosphereOverlay(atmosphere.Artwork, ScrollBands.Uniform(atmosphere.Scroll.Y)),
            HudHeight,
            atmosphere.Blend.Operation,
            ScrollBands.Uniform(atmosphere.Scroll.X));
    }

    private static OverlayBlendLayer? CaptureLiquid(LiquidEffectOverlay liquid)
    {
        // The overlay starts one line below its surface line.
        if (liquid.SurfaceScreenLine is not { } surface)
        {
            return null;
        }

        var overlayFirstLine = surface + 1;
        // Without a surface wave phase each line scrolls by the same amount; with one, the negated
        // phase is sampled from the first overlay line, clamped into 32..224.
        LineScroll horizontalScrolls = liquid.SurfaceWavePhase is not { } wavePhase
            ? ScrollBands.Uniform(liquid.HorizontalScroll)
            : new SampledScrollWave(
                liquid.HorizontalScroll,
                WaterWaveDefinitions.SurfaceWaveform,
                SampledScrollWave.PhaseWhere(-wavePhase, overlayFirstLine, WaterWaveDefinitions.SurfaceWaveform.Length),
                Math.Clamp(overlayFirstLine, HudHeight, Height),
                Height);
        // With no shown surface line the layer has no artwork but still carries its blend and
        // scrolls.
        var liquidSurface = liquid.ShownSurfaceLine is not { } shownSurface
            ? null
            : new LiquidOverlay(liquid.Artwork, shownSurface);
        return new OverlayBlendLayer(liquidSurface, HudHeight, liquid.Blend.Operation, horizontalScrolls);
    }

    public static ColourAddWindowLayer? CaptureCeresHaze(CeresHazeTints tints, CeresHazeTint hazeTint, CeresHazeStrength strength)
    {
        var color = Ensure.NotNull(tints).For(hazeTint);

        // Strength enters only through the last argument, FadeSteps less 15: a FadeSteps of 20
        // gives 5.
        var colorSteps = new LineColourSteps(64, 8, 15, strength.FadeSteps - 15);
        return new ColourAddWindowLayer(
            ScreenWindow.Of(WindowRectangle.Spanning(0, HudHeight, Width - 1, Height - 1), HudHeight, Height),
            color,
            colorSteps);
    }

    public static ColourAddWindowLayer? CapturePowerBombGlow(PowerBombRenderSnapshot explosion, Position16<RoomPixels> cameraPosition)
    {
        // An inactive explosion gives no layer.
        if (!explosion.IsActive)
        {
            return null;
        }

        // A zero vertical radius closes the window.
        var oval = explosion.Oval;
        // The oval's centre is moved relative to the camera and its radii pass straight into
        // screen extents.
        return new ColourAddWindowLayer(
            oval.Radii.Y == 0
                ? ScreenWindow.Closed
                : ScreenWindow.Of(
                    WindowOval.Ellipse(ScreenConversions.RelativeToCamera(oval.Centre, cameraPosition), new Extent16<ScreenPixels>(oval.Radii.X, oval.Radii.Y)),
                    HudHeight,
                    Height),
            oval.Colour,
            Steps: null);
    }

    /// <summary>
    /// The X-ray cone's screen window, opening from Samus's lighting midpoint.
    /// </summary>
    public static ScreenWindow CaptureXrayWindow(SamusXrayDisplaySnapshot xray, Position16<RoomPixels> cameraPosition)
    {
        var lighting = ScreenConversions.RelativeToCamera(xray.SamusPosition, cameraPosition);
        var midpointX = lighting.X + TowardDirection.Toward(3, xray.Facing);
        var midpointY = lighting.Y - (xray.Crouching ? 12 : 16);
        var angle = xray.Angle.ToTrigonometryAngle();
        var window = new WindowCone(
            Offset16<ScreenPixels>.Of(midpointX, midpointY),
            angle - xray.AngularWidth,
            angle + xray.AngularWidth);
        return ScreenWindow.Of(window, HudHeight, Height);
    }

    /// <summary>
    /// Transient suit-pickup colour-add over the displayed picture; null when no flash is active.
    /// </summary>
    public static ColourAddWindowLayer? CaptureSuitPickup(SamusSuitPickupFlash? flash)
    {
        // Without a flash there is no layer.
        if (flash is not { } stated)
        {
            return null;
        }

        return new ColourAddWindowLayer(
            SuitPickupBeamWindow(stated.Beam),
            stated.Color,
            Steps: null);
    }

    private static IdentityTable<SamusSuitPickupBeamShape, Func<SamusSuitPickupBeam, int, int, int, int, ScreenWindow>> SuitPickupBeamWindowForSamusSuitPickupBeamShape => field ??= new(new Dictionary<SamusSuitPickupBeamShape, Func<SamusSuitPickupBeam, int, int, int, int, ScreenWindow>>()
    {
        // The empty beam (SamusSuitPickupBeam.None) has the default shape, SixteenBit; neither it nor
        // EightBit is a stage of the light beam, so both show nothing.
        [SamusSuitPickupBeamShape.SixteenBit] = static (beam, left, right, lines, centre) => ScreenWindow.Closed,
        [SamusSuitPickupBeamShape.EightBit] = static (beam, left, right, lines, centre) => ScreenWindow.Closed,

        [SamusSuitPickupBeamShape.GrowingFromEdges] = static (beam, left, right, lines, centre) =>
        {
            var band = Math.Min(beam.Progress, lines);
            if (band <= 0)
            {
                return ScreenWindow.Closed;
            }

            // One band grows down from the top and one up from the bottom; they meet at Progress
            // 112 and overlap beyond it.
            ReadOnlySpan<WindowShape> bands =
            [
                WindowRectangle.Spanning(left, 0, right, band - 1),
                WindowRectangle.Spanning(left, lines - band, right, lines - 1),
            ];
            return new ScreenWindow(bands, firstLine: 0, Height);
        },

        [SamusSuitPickupBeamShape.Column] = static (beam, left, right, lines, centre) =>
            ScreenWindow.Of(WindowRectangle.Spanning(left, 0, right, lines - 1), firstLine: 0, Height),

        [SamusSuitPickupBeamShape.CurvedColumn] = static (beam, left, right, lines, centre) =>
            ScreenWindow.Of(CurvedColumn(left, right, centre), firstLine: 0, Height),

        [SamusSuitPickupBeamShape.ClosingCurvedColumn] = static (beam, left, right, lines, centre) =>
        {
            var trailing = Math.Clamp(beam.Progress, 1, lines);
            var leading = Math.Clamp(beam.Progress - 1, 1, lines);
            var window = CurvedColumn(left, right, centre);
            var top = Math.Min(trailing, Height);
            // Clamping to at least top keeps the range from inverting once the ends cross: at
            // Progress 150 the bottom would be 75 and becomes 150, an empty range.
            var bottom = Math.Clamp(lines - leading, top, Height);
            return ScreenWindow.Of(window, top, bottom);
        },

        [SamusSuitPickupBeamShape.CenterLine] = static (beam, left, right, lines, centre) =>
            ScreenWindow.Of(WindowRectangle.Spanning(left, centre, right, centre), firstLine: 0, Height),
    });

    private static ScreenWindow SuitPickupBeamWindow(SamusSuitPickupBeam beam)
    {
        var left = beam.Left;
        var right = beam.Right;
        var lines = Height;
        var centre = lines / 2;

        // Inverted edges close the window whatever the shape.
        if (left > right)
        {
            return ScreenWindow.Closed;
        }

        return SuitPickupBeamWindowForSamusSuitPickupBeamShape[beam.Shape](beam, left, right, lines, centre);
    }

    /// <summary>
    /// The oval's origin is the left edge on the centre line and its width is right minus left.
    /// </summary>
    private static WindowOval CurvedColumn(int left, int right, int centre)
        => new(Offset16<ScreenPixels>.Of(left, centre), right - left, new Extent16<ScreenPixels>(24, 128));

    /// <summary>
    /// Singleton mapping that sends each overlay kind to its capture.
    /// </summary>
    private sealed class OverlayLayers : IRoomEffectOverlayMapping<OverlayBlendLayer>
    {
        /// <summary>
        /// A room with no overlay gives no layer.
        /// </summary>
        public OverlayBlendLayer? Nothing()
        {
            return null;
        }

        public OverlayBlendLayer? Atmosphere(AtmosphereEffectOverlay atmosphere)
        {
            return CaptureAtmosphere(atmosphere);
        }

        public OverlayBlendLayer? Liquid(LiquidEffectOverlay liquid)
        {
            return CaptureLiquid(liquid);
        }

        internal static OverlayLayers Instance { get; } = new();
    }
}
