using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The colour pass an X-ray blend applies to a sampled tile: the room blend mode it uses, whether
/// the room darkens, and the tint it applies while dimmed.
/// </summary>
public sealed partial record XrayDimmingBlend(XrayRoomBlendMode Mode, bool RoomDarkens, RgbColor Tint)
    : GameplayBlend;
