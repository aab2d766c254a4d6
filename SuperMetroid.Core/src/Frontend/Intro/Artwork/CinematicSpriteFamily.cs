/*
 * Numbers the cinematic sprite families from IntroDiscoveryActor at 0 upward in declaration order,
 * then adds alias names that reuse earlier values. It also declares the drawing contract for intro
 * cinematic poses. Because aliases share values, formatting a value may print any one of several
 * names, so compare values rather than names.
 */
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

    /// <summary>Families the artwork extraction names for the opening and the Zebes scenes.</summary>
    SamusAran,
    SamusEffect,
    SamusPoses,
    ZebesRevealObjects,
    ZebesDestruction,
    Gunship,
    BackdropStars,
    CrateriaStars,
    ScrollingDebris,
    ParticleField,
    CrateriaSurfaceIntroLayer,
    OpeningParticleField,
    LandingStroke,
    TerminalJolt,

    /// <summary>The artwork extraction's names for the same families.</summary>
    DiscoveryActor = IntroDiscoveryActor,
    EggEffect = IntroEggEffect,
    Rinka = IntroRinka,
    Scientist = IntroScientist,
    MotherBrain = IntroMotherBrain,
    MotherBrainExplosion = IntroMotherBrainExplosion,
    Caret = IntroCaret,
    NextPageArrow = IntroNextPageArrow,
    CeresFlightAnimation = CeresFlight,
    Destruction = CeresDestruction,
    /// <summary>
    /// Clouds, SpaceCloud and EscapeClouds all equal EndingCloud, 10, so a switch can list only one
    /// of them.
    /// </summary>
    Clouds = EndingCloud,
    SpaceCloud = EndingCloud,
    EscapeClouds = EndingCloud,
    Explosion = EndingExplosion,
    CompletionText = EndingCompletionText,
    ResultText = EndingCompletionText,
    ResultSubtitle = EndingCompletionText,
    Reward = EndingReward,
    Congratulations = EndingReward,
    Logo = EndingLogo,
    AnimalEscape = EndingAnimalEscape,
    Custom,
    Galaxy,
    Helmet,
    Intro,
    Parallax,
    Samus,
    Space,
    Stars,
    Statue,
    Suits,
    Zebes,
}

/// <summary>
/// Implementations draw one pose into the given ScreenSprites at a screen offset, in the shade
/// passed as drawn.
/// </summary>
public interface IIntroCinematicSpritePresentation
{
    void Draw(CinematicSpritePose pose, ScreenSprites screenSprites, Offset16<ScreenPixels> place,
        PictureShade drawn);
}
