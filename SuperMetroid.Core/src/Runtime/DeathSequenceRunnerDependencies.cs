/*
 * Bundles the four objects that DeathSequenceRunner copies into its fields, as required init-only
 * properties, so none can be left out when a runner is built.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime;

internal sealed partial record DeathSequenceRunnerDependencies
{
    [StateGraphConstructor([nameof(Display), nameof(FrameBoundary), nameof(Sprites), nameof(Player)])]
    private partial DeathSequenceRunnerDependencies(IStateGraphReader __reader, StateGraphRestore __restore);
    public required GameplayDisplayState Display { get; init; }
    public required AcceptedFrameBoundary FrameBoundary { get; init; }
    public required SpriteFrameBuffer Sprites { get; init; }
    public required SamusFrameState Player { get; init; }
}
