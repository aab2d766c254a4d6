/*
 * Abstract base for one ending phase: each scene reports its phase, advances through Step, and
 * captures a layered screen from the shared ending state.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal abstract partial class EndingScene : IStateGraphNode
{
    internal abstract EndingCreditsPhase Phase { get; }
    internal abstract bool Step(EndingCreditsState ending);
    internal abstract LayeredScene CaptureScreen(EndingCreditsState ending, FramePaint paint);

    private protected EndingScene()
    {
    }
}
