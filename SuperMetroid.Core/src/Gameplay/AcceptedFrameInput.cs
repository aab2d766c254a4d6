/*
 * Turns each accepted controller snapshot into raw button state and bound gameplay actions, then
 * counts the frame on the shared clock; all four collaborators come in through the constructor.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Gameplay;

internal sealed partial class AcceptedFrameInput
    : IStateGraphNode
{
    private GameplayActionInput playerActions;
    private ControllerInputState playerButtons;
    private GameplayOptions      options;
    private FrameClock           clock;

    public AcceptedFrameInput(
        GameplayActionInput playerActions,
        ControllerInputState  playerButtons,
        GameplayOptions options,
        FrameClock  clock)
    {
        this.playerActions = playerActions;
        this.playerButtons = playerButtons;
        this.options  = options;
        this.clock    = clock;
    }

    /// <summary>Latch one accepted controller snapshot into button and action state, then advance the frame clock.</summary>
    internal void Latch(ControllerButton playerInput)
    {
        playerButtons.Latch(playerInput);
        // Bindings are read through options on every call rather than cached here, so actions
        // follow the mapping options holds at latch time.
        playerActions.Latch(options.ControllerBindings.ToActions(playerInput));
        clock.AdvanceAcceptedFrame();
    }
}
