/*
 * Moves a cinematic sprite upward by a speed that grows by a fixed acceleration on each Slide
 * call; subtracting from Y moves it up the screen.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
///  An actor that slides upward with a constant acceleration during the reveal
/// </summary>
internal sealed partial class ZebesRevealSlider
{
    private SignedEightEight slideAcceleration;
    /// <summary>
    /// Starts at the struct default and is never reset, so repeated calls keep accelerating.
    /// </summary>
    private SignedEightEight slideSpeed;

    public ZebesRevealSlider(
        CeresDestructionActorDefinition definition, 
        CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite,
        SignedEightEight slideAcceleration)
    {
        this.slideAcceleration = slideAcceleration;
        Definition = definition;
        Sprite = Ensure.NotNull(sprite, nameof(sprite));
    }

    internal CeresDestructionActorDefinition Definition { get; }

    internal CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> Sprite { get; }

    internal void Slide()
    {
        // Speed is updated before moving, so each call moves by the new speed.
        slideSpeed += slideAcceleration;
        Sprite.Position = Sprite.Position.WithY(Sprite.Position.Y - slideSpeed.ToSixteenSixteenDelta());
    }
}
