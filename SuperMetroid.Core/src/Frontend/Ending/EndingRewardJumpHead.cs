using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// One actor's head offsets, before launch and once launched.
/// </summary>
internal sealed partial record EndingRewardJumpHead(
    EndingRewardActor Actor,
    Offset16<ScreenPixels> Readied,
    Offset16<ScreenPixels> Launched);
