using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A gameplay blend that shows an effect's behind-the-room overlay.
/// </summary>
[StateGraph]
public sealed partial record EffectBehindRoomBlend(OverlayBehindRoomBlend Effect) : GameplayBlend;
