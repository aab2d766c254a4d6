/*
 * Holds an immutable snapshot of a liquid room effect for rendering: artwork, blend, horizontal
 * scroll and three optional surface values. Of builds one from a render snapshot, and Map passes
 * it to the Liquid case of a caller's overlay mapping, so each overlay kind gets its own handler.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.Core.Fx;

/// A shown liquid room effect: its artwork, blend, horizontal scroll and the
/// optional surface wave phase and surface lines.
public sealed partial record LiquidEffectOverlay : ShownRoomEffectOverlay
{
    public LiquidEffectOverlay(LiquidArtwork artwork,
        RoomEffectBlend blend, int horizontalScroll,
        int? surfaceWavePhase, int? surfaceScreenLine, int? shownSurfaceLine)
        : base(blend)
    {
        // Only the artwork is required; the three nullable surface values may be null.
        Artwork = Ensure.NotNull(artwork, nameof(artwork));
        HorizontalScroll = horizontalScroll;
        SurfaceWavePhase = surfaceWavePhase;
        SurfaceScreenLine = surfaceScreenLine;
        ShownSurfaceLine = shownSurfaceLine;
    }

    public LiquidArtwork Artwork { get; }

    public int HorizontalScroll { get; }

    public int? SurfaceWavePhase { get; }

    public int? SurfaceScreenLine { get; }

    public int? ShownSurfaceLine { get; }

    public static LiquidEffectOverlay Of(RoomFxOverlayRenderSnapshot fx,
        LiquidArtwork artwork)
    {
        LiquidArtwork liquidArtwork = artwork;
        RoomEffectBlend blend = fx.Blend;
        // The unsigned 16-bit scroll widens to int without loss.
        ushort horizontalScroll = fx.Scroll.X;
        // The wave phase is kept only for effect types that use water, and is null for all others.
        int? surfaceWavePhase = RoomFxTypes.UsesWater(fx.Type)
            ? fx.WaterOverlayWavePhase
            : null;
        // A null or negative Surface leaves the screen line null; the shown surface line is copied
        // from the snapshot unchanged.
        int? surfaceScreenLine = fx.Surface is >= 0 ? fx.WaterSurfaceScreenY : null, shownSurfaceLine = fx.LiquidSurfaceLine;
        return new(liquidArtwork, blend, horizontalScroll, surfaceWavePhase, surfaceScreenLine, shownSurfaceLine);
    }

    public override TResult Map<TResult>(IRoomEffectOverlayMapping<TResult> mapping) =>
        Ensure.NotNull(mapping, nameof(mapping)).Liquid(this);
}
