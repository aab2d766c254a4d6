using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Room-setup sub-stage 1. Scope and room-local system construction before the viewport source is loaded; the real
/// viewport-initialization opcode order then sees FX layers, camera HSI, and the default viewport animation.
/// </summary>
internal sealed partial record RoomSetupComposition : IStateGraphNode
{
    public required RoomScopeConstruction Scope { get; init; }
    public required SharedGameState System { get; init; }
    public required RoomFxOverlayState FxOverlay { get; init; }
    /// <summary>
    /// Computed from ViewportLoadMode rather than stored, so the two can never disagree. Every mode
    /// other than DisplayInitialViewport reads as false.
    /// </summary>
    public bool DisplaysInitialViewport => ViewportLoadMode == RoomViewportLoadMode.DisplayInitialViewport;
    /// <summary>
    /// Required at construction; the record supplies no default load mode.
    /// </summary>
    public required RoomViewportLoadMode ViewportLoadMode { get; init; }
}
