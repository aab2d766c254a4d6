using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

/// <summary>
/// The last six names repeat EndingSpriteFamily's but not its values: EndingCloud is 10 here and 0
/// there.
/// </summary>
public enum CinematicSpriteFamily
{
    IntroDiscoveryActor,
    IntroEggEffect,
    IntroRinka,
    IntroScientist,
    IntroMotherBrain,
    IntroMotherBrainExplosion,
    IntroCaret,
    IntroNextPageArrow,
    CeresFlight,
    CeresDestruction,
    EndingCloud,
    EndingExplosion,
    EndingCompletionText,
    EndingReward,
    EndingLogo,
    EndingAnimalEscape,
}

public interface IIntroCinematicSpritePresentation
{
    void Draw(CinematicSpritePose pose, ScreenSprites screenSprites, Offset16<ScreenPixels> place,
        PictureShade drawn);
}
