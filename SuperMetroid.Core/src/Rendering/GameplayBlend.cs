namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The colour math a gameplay blend layer applies over the room: Phantoon's translucence, the
/// firefleas' darkness, an X-ray's dimming, or an effect behind the room.
/// </summary>
public abstract partial record GameplayBlend;
