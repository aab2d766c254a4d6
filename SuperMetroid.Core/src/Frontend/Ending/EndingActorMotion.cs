using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Per-frame motion applied to an ending cast actor.</summary>
internal abstract partial class EndingActorMotion : IStateGraphNode
{
    /// <summary>
    /// Implementations move the given actor each frame and may delete it.
    /// </summary>
    internal abstract void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene);
}
