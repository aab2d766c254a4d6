/*
 * Declares the public enums used to pick the ending artwork: scenery, fades, flashes, sprite
 * colourings, credits line styles, colour loads, explosion pictures, text sequences and text
 * styles. None of them sets a value, so each member is numbered from zero in declaration order,
 * and inserting or reordering a member shifts the value of every member after it.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

public enum EndingScenery
{
    SideCloudEscapeFloor,
    TopAndBottomCloudEscapeFloor,
    PlanetExplosionFloor,
    FlyawayFloor,
    PostCreditsShotFloor,
    ExplosionPictures,
    CreditsRows,
    WaitingBackdrop,
    WavySamus,
    PostCreditsText,
    LogoPicture,
}

public enum EndingFade
{
    ExplosionBackground,
    ExplosionLava,
    ExplodingPlanet,
    WaitingBackdrop,
    SuitlessSamus,
    SuitedSamus,
    Shot,
    ShootingSamus,
}

public enum EndingFlash
{
    PlanetGlow,
    SilhouetteBackdrop,
    ExplosionWhiteout,
    WhiteoutCleared,
    LogoBackground,
}

public enum EndingSpriteColouring
{
    ClearTimeDigits,
    ClearTimeLabel,
    CompletionText,
    Clouds,
    ExplosionLava,
    ExplodingPlanet,
    ExplosionAfterglow,
    AnimalEscape,
    Logo,
    SuitlessSamus,
    SuitedSamus,
    FallingSamus,
    ShootingSamus,
    ShootingStars,
}

/// <summary>
/// With only two members, Small is value 0 and so is also the default of an unset CreditsLineStyle.
/// </summary>
public enum CreditsLineStyle
{
    Small,
    Large,
}

public enum EndingColourLoad
{
    Escape,
    Explosion,
    ExplosionBackgrounds,
    FinalGunship,
    Credits,
    PostCredits,
    RestoredShot,
    LogoInitial,
}

public enum EndingExplosionPicture
{
    WideExplosion,
    ConcentricExplosion,
    Eclipse,
    BurstGlow,
}

public enum EndingTextSequence
{
    ItemPercentage,
    FinalMessage,
}

public enum EndingTextStyle
{
    ResultSmall,
    CopyrightLarge,
    PercentageSmall,
    FinalLarge,
}
