using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

// Where this frame's rooms stand in the current world, and which of their
// game-relative layers the model says to show.
public readonly partial record struct GameplaySceneView
(
    Offset16<RoomPixels> ForegroundScroll,
    Offset16<BackgroundPixels> BackgroundScroll,
    ScreenLayers ShownLayers
);
