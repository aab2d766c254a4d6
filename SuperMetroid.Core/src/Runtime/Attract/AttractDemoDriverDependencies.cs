/*
 * Gathers the session, input, HUD setup, frame boundary, player, room, room loader and shared
 * state that the attract demo driver needs. Each property is required and init-only, so all must
 * be given when the record is built and none can be reassigned afterwards.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime.Attract;
internal sealed partial record AttractDemoDriverDependencies : IStateGraphNode
{
    public required AttractDemoSession AttractSession { get; init; }
    public required GameplayActionInput PlayerActions { get; init; }
    public required GameplayHudSetup HudSetup { get; init; }
    public required AcceptedFrameBoundary FrameBoundary { get; init; }
    public required SamusFrameState Player { get; init; }
    public required ActiveRoomState Room { get; init; }
    public required RoomLoader RoomLoader { get; init; }
    public required SharedGameState System { get; init; }
}
