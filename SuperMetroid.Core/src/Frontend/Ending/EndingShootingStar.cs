/*
 * Holds one ending shooting star's state: its definition, an optional countdown, a flight
 * animation player, and fixed-point screen position and velocity.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
internal partial struct EndingShootingStar : IStateGraphNode
{
    internal EndingShootingStarDefinition Definition;
    internal UpdateCountdown? Delay;
    internal ShowingAnimationPlayer<EndingShootingStarPace, EndingShootingStarLook, NoAnimationCue> Flight;
    internal FixedVector<ScreenPixels> Position;
    internal PixelVelocity<ScreenPixels> Velocity;

    internal readonly EndingShootingStarLook Look => Flight.Showing;

    /// <summary>
    /// True while a countdown is set; a null Delay means the star is not waiting.
    /// </summary>
    internal readonly bool Delayed => Delay is not null;
}
