/*
 * Names the sprite colourings the intro artwork uses, valued from zero in declaration order.
 */
namespace SuperMetroid.Core.Frontend.Intro.Artwork;

public enum IntroSpriteColouring
{
    MotherBrain,
    CrossFadeActors,
    DiscoveryActors,
    Explosions,
    Armoury,
    Opening,
    OpeningIntro,
    Surface,
}
