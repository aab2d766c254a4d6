using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Settling aggregate for <see cref="GameplayState.FrameComposition"/>.
/// </summary>
[SettlesSlot(nameof(GameplayState.FrameComposition))]
[GraphMember(nameof(ForegroundPosition), Required = false)]
[GraphMember(nameof(ForegroundScroll), Required = false)]
[GraphMember(nameof(BackgroundScroll), Required = false)]
[GraphMember(nameof(RoomShake), Required = false)]
public readonly partial record struct GameplayRenderSnapshot(
    Position16<RoomPixels> ForegroundPosition,
    Offset16<RoomPixels> ForegroundScroll,
    Offset16<BackgroundPixels> BackgroundScroll,
    RoomShakeFrameResult RoomShake);
