/*
 * Holds the state of two door-transition stages: the ordinary one, which keeps the door, whether
 * each room is isolated, Samus's source position and the fade-out steps, and the opening one,
 * which keeps the door-opening scroll and the fade-in steps. Each stage tracks its current running
 * phase, reports it through Phase and changes it when Enter is called.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime;

internal abstract partial class DoorTransitionStage : IStateGraphNode
{
}

[StateGraph]
internal sealed partial class OrdinaryDoorTransition : DoorTransitionStage
{
    internal OrdinaryDoorTransition(
        DoorDefinition door,
        bool sourceIsolated,
        bool destinationIsolated,
        FixedPosition<RoomPixels> sourceSamus,
        [StateGraphRestoreOrder] GradualFadeSteps fadeOut)
    {
        Door = Ensure.NotNull(door);
        SourceIsolated = sourceIsolated;
        DestinationIsolated = destinationIsolated;
        SourceSamus = sourceSamus;
        FadeSteps = Ensure.NotNull(fadeOut);
    }

    internal DoorDefinition Door { get; }
    internal bool SourceIsolated { get; }
    internal bool DestinationIsolated { get; }
    internal FixedPosition<RoomPixels> SourceSamus { get; set; }
    internal GradualFadeSteps FadeSteps { get; set; }
    /// <summary>
    /// Starts already ended, so no destination-setup wait is pending until a new countdown is
    /// assigned.
    /// </summary>
    internal UpdateCountdown DestinationSetupWait { get; set; } = UpdateCountdown.Ended();
    /// <summary>
    /// An ordinary transition begins by waiting for the sound queues, and Phase reports whichever
    /// phase Enter set most recently.
    /// </summary>
    internal DoorTransitionPhase.Running RunningPhase { get; private set; }
        = new DoorTransitionPhase.Running.WaitForSoundQueues();

    internal override DoorTransitionPhase Phase => RunningPhase;
    internal void Enter(DoorTransitionPhase.Running phase) => RunningPhase = phase;
}

[StateGraph]
internal sealed partial class OpeningDoorTransition : DoorTransitionStage
{
    public OpeningDoorTransition(DoorOpeningScrollState scroll, [StateGraphRestoreOrder] GradualFadeSteps fadeIn)
    {
        Scroll = Ensure.NotNull(scroll);
        FadeSteps = Ensure.NotNull(fadeIn);
    }

    internal DoorOpeningScrollState Scroll { get; }
    internal GradualFadeSteps FadeSteps { get; }
    /// <summary>
    /// An opening transition begins by waiting for the door-opening scroll to run.
    /// </summary>
    internal DoorTransitionPhase.Running RunningPhase { get; private set; }
        = new DoorTransitionPhase.Running.WaitForDoorOpeningScroll();

    internal override DoorTransitionPhase Phase => RunningPhase;
    internal void Enter(DoorTransitionPhase.Running phase) => RunningPhase = phase;
}
