namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The ending's sprite animations: the clouds, the planet's explosion, the clear time, the reward
/// standing idle, the animals' escape, and the results' subtitle; EndingSceneAnimations gives
/// their beats.
/// </summary>
public enum EndingSceneAnimation
{
    TopCloudPattern,
    TopCloudEdge,
    BottomCloudEdge,
    BottomCloudPattern,
    RightSideCloud,
    LeftSideCloud,
    ExplosionStars,
    ExplosionLeftStars,
    ExplosionAfterglow,
    ClearTimeDigit0,
    ClearTimeDigit1,
    ClearTimeDigit2,
    ClearTimeDigit3,
    ClearTimeDigit4,
    ClearTimeDigit5,
    ClearTimeDigit6,
    ClearTimeDigit7,
    ClearTimeDigit8,
    ClearTimeDigit9,
    ClearTimeColon,
    SuitlessIdle,
    SuitlessLegsIdle,
    SuitedIdle,
    HelmetIdle,
    HeadIdle,
    PlanetRumbling,
    ExplodingPlanet,
    ExplosionGlow,
    ExplosionLavaHidden,
    ExplosionLava,
    ExplosionSilhouette,
    ExplosionRightStars,
    AnimalEscape,
    ResultTextSubtitleTimer,
}
