/*
 * Steps a gradual fade toward one colour and builds the display fade to show, keeping the given
 * spares and passing a default picture-shade array.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Runtime;

[StateGraph]
internal sealed partial class RunningGameplayFade(
    GradualFadeSteps steps,
    RgbColor toward,
    GameplayFadeSpares spared) : IStateGraphNode
{
    internal bool Step() => steps.Step();

    internal GameplayDisplayFade Shown =>
        new(steps.Toward(toward), spared, default(ImmutableArray<PictureShade>));
}
