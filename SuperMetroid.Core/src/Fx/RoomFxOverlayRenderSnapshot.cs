/*
 * Immutable value holding what a renderer needs for one room effect overlay: its type, look,
 * scroll, optional surface, liquid and wave phases.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

public readonly partial record struct RoomFxOverlayRenderSnapshot(
    RoomFxType Type,
    RoomEffectOverlayLook Look,
    Position16<OverlayPixels> Scroll,
    int? Surface,
    RoomLiquid? Liquid = null,
    int WaterOverlayWavePhase = 0,
    int? WaterBackgroundWavePhase = null,
    int? WaterSurfaceScreenY = null)
{
    /// <summary>
    /// Read through Look, so it always matches the look's blend.
    /// </summary>
    public RoomEffectBlend Blend => Look.Blend;
    /// <summary>
    /// Defaults to 0 unless set with an initializer.
    /// </summary>
    public int LavaAcidBackgroundWavePhase { get; init; }
    public int? LiquidSurfaceLine { get; init; }
}
