using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Settling aggregate for the gameplay state slot FrameComposition.
/// </summary>
[SettlesSlot("FrameComposition")]
[StateGraph(nameof(ForegroundPosition), Required = false)]
[StateGraph(nameof(ForegroundScroll), Required = false)]
[StateGraph(nameof(BackgroundScroll), Required = false)]
[StateGraph(nameof(RoomShake), Required = false)]
public readonly partial record struct GameplayRenderSnapshot(
    Position16<RoomPixels> ForegroundPosition,
    Offset16<RoomPixels> ForegroundScroll,
    Offset16<BackgroundPixels> BackgroundScroll,
    RoomShakeFrameResult RoomShake);
