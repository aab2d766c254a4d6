/*
 * Declares room effect enums, from block animations to colour effect progress, and a mapping
 * interface over room effect overlays.
 */
namespace SuperMetroid.Core.Fx;

public enum BlockAnimation
{
    TourianStatuePhantoon,
    TourianStatueRidley,
    TourianStatueKraid,
    TourianStatueDraygon,
    HorizontalSpikes,
    MaridiaSandCeiling,
    MaridiaSandFalling,
    WreckedShipTreadmillRightwards,
    WreckedShipTreadmillLeftwards,
    Lava,
    Acid,
    Rain,
    Spores,
}

public enum CeresHazeTint
{
    WhileRidleyLives,
    AfterRidleyDies,
}

enum ConveyorCarryCondition
{
    Always,
    OnFootWithPower,
}

enum FirefleaFlashSegment
{
    Flashing,
}

public enum HeatHazeDirection
{
    None,
    Horizontal,
    Vertical,
}

/// <summary>
/// Implementers give one result for each overlay case: nothing, atmosphere or liquid. The out
/// marker lets a mapping to a derived type serve where a mapping to its base type is expected.
/// </summary>
public interface IRoomEffectOverlayMapping<out TResult>
{
    TResult Nothing();

    TResult Atmosphere(AtmosphereEffectOverlay atmosphere);

    TResult Liquid(LiquidEffectOverlay liquid);
}

public enum LiquidTide
{
    None,
    Small,
    Large,
}

public enum RainWind
{
    StrongLeft,
    StrongRight,
    GentleLeft,
    GentleRight,
}

enum RoomColourEffectProgress
{
    Running,
    Ended,
    Settled,
}
