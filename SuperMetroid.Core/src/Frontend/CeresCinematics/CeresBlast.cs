#nullable enable
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

// The destruction blast is an ordinary sprite actor. Its bitmap differs,
// but its motion is identical to the opening Gunship.
internal sealed partial class CeresBlast(CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite) :
    CeresSceneActor(sprite),
    IStateGraphNode
{
    internal override bool DrawnLast => false;

    internal override void Move()
    {
        // Adds the Gunship's per-update velocity, so the blast travels with the ship instead of
        // staying where it appeared.
        Sprite.Position = new FixedVector<ScreenPixels>(
            Sprite.Position.X + CeresDestructionSceneDefinitions.Motion.GunshipXVelocity,
            Sprite.Position.Y + CeresDestructionSceneDefinitions.Motion.GunshipYVelocity);
    }
}
