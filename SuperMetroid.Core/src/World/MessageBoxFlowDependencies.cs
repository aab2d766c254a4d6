/*
 * Bundles five game subsystem references into one record; each is set once in the object
 * initializer and cannot be reassigned afterwards.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.World;

internal sealed partial record class MessageBoxFlowDependencies
{
    /// <summary>
    /// Leaving any required property out of the object initializer is a compile error.
    /// </summary>
    public required GameplayAudioRequests AudioRequests { get; init; }
    public required GameplayTimeFreeze Freeze { get; init; }
    public required HudState Hud { get; init; }
    public required SamusSuitPickupState SuitPickup { get; init; }
    public required SharedGameState System { get; init; }
}
