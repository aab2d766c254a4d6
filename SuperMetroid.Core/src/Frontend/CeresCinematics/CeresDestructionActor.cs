/*
 * Scene actor whose draw order and movement come from its definition rather than fixed code.
 */
#nullable enable
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal sealed partial class CeresDestructionActor(
    CeresDestructionActorDefinition definition,
    CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite) : CeresSceneActor(sprite),
    IStateGraphNode
{
    internal CeresDestructionActorDefinition Definition { get; } = definition;
    internal override bool DrawnLast => Definition.DrawnLast;

    internal override void Move()
    {
        // Only actors whose definition drifts round the loop move; the others stay where they are
        // on every update.
        if (Definition.DriftsRoundLoop) Sprite.Drift(Definition.HorizontalDelta);
    }
}
