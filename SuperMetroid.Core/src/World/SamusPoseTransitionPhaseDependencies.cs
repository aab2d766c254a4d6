/*
 * Bundles what a Samus pose-transition phase needs: player actions, time freeze, frame clock,
 * gameplay options and Samus's frame state.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record SamusPoseTransitionPhaseDependencies
{
    /// <summary>
    /// Every property is required, so an object initializer must set all five.
    /// </summary>
    public required GameplayActionInput PlayerActions { get; init; }

    public required GameplayTimeFreeze Freeze { get; init; }

    public required FrameClock Clock { get; init; }

    public required GameplayOptions Options { get; init; }

    public required SamusFrameState Player { get; init; }
}
