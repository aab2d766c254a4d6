using SuperMetroid.Core;

namespace SuperMetroid.Core.Frontend.GameOver;

using SuperMetroid.Core.Animation;

/// <summary>One beat's frame and colouring.</summary>
internal readonly partial record struct GameOverBabyLook(
    [StateGraphArgument]
    GameOverBabyFrame Frame,
    [StateGraphArgument]
    GameOverBabyColouring Colours) : IStateGraphNode
{
}
