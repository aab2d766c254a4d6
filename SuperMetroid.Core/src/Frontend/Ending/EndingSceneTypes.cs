/*
 * Declares the internal enums the ending scenes share (scene cues, shooting-star looks, sprite
 * families, layers and roles, star motion and typewriter cues), plus the public typed-text enum
 * and two interfaces. The interfaces carry only getters, so code holding one can read a scene's
 * phase, floor zoom and exploding-planet flag, or a floor phase's shot, but cannot set them
 * through it.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

enum EndingSceneCue
{
    WaitForFlyaway,
    FadeExplosionColours,
    SpawnExplosionSilhouette,
    StartZebesExplosion,
    ExplosionFinale,
    EndZebesExplosion,
    SpawnCompletedText,
    SpawnClearTime,
    SpawnHoursTens,
    SpawnHoursUnits,
    SpawnColon,
    SpawnMinutesTens,
    SpawnMinutesUnits,
    TransitionToCredits,
}

/// <summary>
/// Idle is given LeadIn's value, 0, so the two compare equal and a switch cannot use both as
/// separate case labels.
/// </summary>
enum EndingShootingStarLook
{
    LeadIn,
    FaintSpeck,
    BrightSpeck,
    DimStar,
    FullStar,

    /// <summary>The same as <see cref="LeadIn"/>: the lead-in has no picture, so the star is idle.</summary>
    Idle = LeadIn,
}

enum EndingSpriteFamily
{
    EndingCloud,
    EndingExplosion,
    EndingCompletionText,
    EndingReward,
    EndingLogo,
    EndingAnimalEscape,
}

enum EndingSpriteLayer
{
    Stars,
    Actors,
}

enum EndingSpriteRole
{
    SideCloudRightLeading,
    SideCloudLeftLeading,
    SideCloudRightTrailing,
    SideCloudLeftTrailing,
    TopCloudPattern,
    TopCloudEdge,
    BottomCloudEdge,
    BottomCloudPattern,
    ExplodingZebes,
    ExplosionLava,
    ExplosionGlow,
    ExplosionStars,
    ExplosionSilhouette,
    ExplosionStarsRight,
    ExplosionStarsLeft,
    ExplosionAfterglow,
    OperationWasText,
    CompletedSuccessfullyText,
    ClearTimeText,
    ClearTimeDigit,
    RewardSamus,
    AnimalEscape,
}

enum EndingStarsMotion
{
    NotYetWaiting,
    WaitingForFlyaway,
    Moving,
}

public enum EndingTypedText
{
    OperationWas,
    CompletedSuccessfully,
    ClearTime,
}

enum EndingTypewriterCue
{
    ShowPercentage,
    Complete,
}

interface IEndingActorScene
{
    EndingCreditsPhase Phase { get; }

    FloorZoom FloorZoom { get; }

    bool ShowsExplodingPlanet { get; }
}

interface IEndingFloorPhase
{
    EndingFloorShot FloorShot { get; }
}
