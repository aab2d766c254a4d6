/*
 * Holds one spark's own horizontal step and vertical speed, which FallingSparksBehavior sets at
 * spawn and changes every frame and at floor impact.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FallingSparks;

internal sealed partial class FallingSparkState : EnemyProjectileState
{
    public FallingSparkState(SignedSixteenSixteen horizontalStep)
    {
        HorizontalStep = horizontalStep;
    }

    internal SignedSixteenSixteen HorizontalStep { get; set; }
    internal SignedSixteenSixteen VerticalSpeed { get; set; }
}
