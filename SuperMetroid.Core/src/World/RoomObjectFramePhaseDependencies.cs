/*
 * Bundles the player's actions and buttons, gameplay options, the time freeze, message-box state
 * and flow, and the Samus frame state into one record. Every member is required and init-only, so
 * an instance is fully populated when it is created.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

/// <summary>Supplies the current pause and Samus frame facts consumed before gameplay mutates them.</summary>
internal sealed partial record RoomObjectFramePhaseDependencies : IStateGraphNode
{
    public required GameplayActionInput PlayerActions { get; init; }

    public required ControllerInputState PlayerButtons { get; init; }

    public required GameplayOptions Options { get; init; }

    public required GameplayTimeFreeze Freeze { get; init; }

    public required GameplayMessageBoxState MessageBox { get; init; }

    public required MessageBoxFlow MessageBoxes { get; init; }

    public required SamusFrameState Player { get; init; }
}
